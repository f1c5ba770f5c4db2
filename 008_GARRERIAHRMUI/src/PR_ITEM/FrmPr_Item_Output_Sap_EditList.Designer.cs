namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmPr_Item_Output_Sap_EditList
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpDay_Start;
        private GARRERIA.Base.Controls.GARRERIATextCom txtForm_Calculation;
        private GARRERIA.Base.Controls.GARRERIAButton btnHistory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuView;
        private System.Windows.Forms.ToolStripMenuItem mnuAddFast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private GARRERIA.Base.Controls.GARRERIAButton btnLoadData;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpDay_End;
        private GARRERIA.Base.Controls.GARRERIAButton btnFilter;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboReportPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton btnShift;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtEmployee;
        private GARRERIA.Base.Controls.GARRERIAButton btnExpressionCalculation;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_Sap_EditList));
            this.dtpDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtForm_Calculation = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnHistory = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddFast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnLoadData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtpDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnShift = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtEmployee = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnExpressionCalculation = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 110);
            this.groupGrid.Size = new System.Drawing.Size(1000, 450);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 560);
            this.groupBox.Size = new System.Drawing.Size(1000, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnExpressionCalculation);
            this.groupTop.Controls.Add(this.txtEmployee);
            this.groupTop.Controls.Add(this.btnShift);
            this.groupTop.Controls.Add(this.cboReportPeriod);
            this.groupTop.Controls.Add(this.btnFilter);
            this.groupTop.Controls.Add(this.dtpDay_End);
            this.groupTop.Controls.Add(this.btnLoadData);
            this.groupTop.Controls.Add(this.btnHistory);
            this.groupTop.Controls.Add(this.dtpDay_Start);
            this.groupTop.Controls.Add(this.txtForm_Calculation);
            this.groupTop.Size = new System.Drawing.Size(1000, 110);
            // 
            // dtpDay_Start
            // 
            this.dtpDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDay_Start.HelpText = "";
            this.dtpDay_Start.IsChanged = false;
            this.dtpDay_Start.LabelLength = 80;
            this.dtpDay_Start.LabelText = "From date";
            this.dtpDay_Start.Location = new System.Drawing.Point(10, 10);
            this.dtpDay_Start.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDay_Start.Name = "dtpDay_Start";
            this.dtpDay_Start.Size = new System.Drawing.Size(200, 22);
            this.dtpDay_Start.TabIndex = 0;
            this.dtpDay_Start.Text = "From date";
            // 
            // txtForm_Calculation
            // 
            this.txtForm_Calculation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtForm_Calculation.BackColor = System.Drawing.Color.Transparent;
            this.txtForm_Calculation.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtForm_Calculation.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtForm_Calculation.HelpText = "";
            this.txtForm_Calculation.LabelLength = 80;
            this.txtForm_Calculation.LabelText = "Formula";
            this.txtForm_Calculation.Location = new System.Drawing.Point(10, 70);
            this.txtForm_Calculation.Margin = new System.Windows.Forms.Padding(4);
            this.txtForm_Calculation.Name = "txtForm_Calculation";
            this.txtForm_Calculation.Size = new System.Drawing.Size(600, 22);
            this.txtForm_Calculation.TabIndex = 9;
            this.txtForm_Calculation.Text = "Formula";
            // 
            // btnHistory
            // 
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistory.HelpText = "";
            this.btnHistory.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHistory.ImageOptions.Image")));
            this.btnHistory.Location = new System.Drawing.Point(880, 70);
            this.btnHistory.Margin = new System.Windows.Forms.Padding(4);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(110, 25);
            this.btnHistory.TabIndex = 8;
            this.btnHistory.Text = "History";
            this.btnHistory.ToolTip = "History";
            this.btnHistory.Click += new System.EventHandler(this.btHistory_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuView,
            this.mnuAddFast,
            this.toolStripSeparator});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(160, 58);
            // 
            // mnuView
            // 
            this.mnuView.Image = ((System.Drawing.Image)(resources.GetObject("mnuView.Image")));
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(159, 24);
            this.mnuView.Text = "View";
            this.mnuView.Click += new System.EventHandler(this.ViewGrid_KeyUp);
            // 
            // mnuAddFast
            // 
            this.mnuAddFast.Image = ((System.Drawing.Image)(resources.GetObject("mnuAddFast.Image")));
            this.mnuAddFast.Name = "mnuAddFast";
            this.mnuAddFast.Size = new System.Drawing.Size(159, 24);
            this.mnuAddFast.Text = "Quick add";
            this.mnuAddFast.Click += new System.EventHandler(this.ViewGrid_KeyUp);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(156, 6);
            // 
            // btnLoadData
            // 
            this.btnLoadData.HelpText = "";
            this.btnLoadData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadData.ImageOptions.Image")));
            this.btnLoadData.Location = new System.Drawing.Point(560, 10);
            this.btnLoadData.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadData.Name = "btnLoadData";
            this.btnLoadData.Size = new System.Drawing.Size(110, 25);
            this.btnLoadData.TabIndex = 3;
            this.btnLoadData.Text = "Load data";
            this.btnLoadData.ToolTip = "Load data";
            this.btnLoadData.Click += new System.EventHandler(this.btnLoadData_Click);
            // 
            // dtpDay_End
            // 
            this.dtpDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDay_End.HelpText = "";
            this.dtpDay_End.IsChanged = false;
            this.dtpDay_End.LabelLength = 80;
            this.dtpDay_End.LabelText = "To date";
            this.dtpDay_End.Location = new System.Drawing.Point(220, 10);
            this.dtpDay_End.Margin = new System.Windows.Forms.Padding(4);
            this.dtpDay_End.Name = "dtpDay_End";
            this.dtpDay_End.Size = new System.Drawing.Size(200, 22);
            this.dtpDay_End.TabIndex = 1;
            this.dtpDay_End.Text = "To date";
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.ImageOptions.Image")));
            this.btnFilter.Location = new System.Drawing.Point(440, 10);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(110, 25);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Text = "View";
            this.btnFilter.Click += new System.EventHandler(this.btnLoadData_Click_1);
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelLength = 80;
            this.cboReportPeriod.LabelText = "Report period";
            this.cboReportPeriod.Location = new System.Drawing.Point(10, 40);
            this.cboReportPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(410, 22);
            this.cboReportPeriod.TabIndex = 4;
            this.cboReportPeriod.Text = "Report period";
            this.cboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // btnShift
            // 
            this.btnShift.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShift.Appearance.Options.UseTextOptions = true;
            this.btnShift.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnShift.HelpText = "";
            this.btnShift.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnShift.ImageOptions.Image")));
            this.btnShift.Location = new System.Drawing.Point(880, 10);
            this.btnShift.Margin = new System.Windows.Forms.Padding(4);
            this.btnShift.Name = "btnShift";
            this.btnShift.Size = new System.Drawing.Size(110, 25);
            this.btnShift.TabIndex = 6;
            this.btnShift.Click += new System.EventHandler(this.btnShift_Click);
            // 
            // txtEmployee
            // 
            this.txtEmployee.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee.DisplayName = "";
            this.txtEmployee.HelpText = "";
            this.txtEmployee.IsChanged = false;
            this.txtEmployee.LabelLength = 80;
            this.txtEmployee.LabelText = "Employee";
            this.txtEmployee.Location = new System.Drawing.Point(440, 40);
            this.txtEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.Size = new System.Drawing.Size(400, 22);
            this.txtEmployee.TabIndex = 5;
            this.txtEmployee.Text = "Employee";
            this.txtEmployee.TextIDLength = 100;
            this.txtEmployee.TextNameLength = 200;
            this.txtEmployee.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.ucLookup_Lookup);
            // 
            // btnExpressionCalculation
            // 
            this.btnExpressionCalculation.HelpText = "";
            this.btnExpressionCalculation.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExpressionCalculation.ImageOptions.Image")));
            this.btnExpressionCalculation.Location = new System.Drawing.Point(680, 10);
            this.btnExpressionCalculation.Margin = new System.Windows.Forms.Padding(4);
            this.btnExpressionCalculation.Name = "btnExpressionCalculation";
            this.btnExpressionCalculation.Size = new System.Drawing.Size(110, 25);
            this.btnExpressionCalculation.TabIndex = 7;
            this.btnExpressionCalculation.Text = "Calculate";
            this.btnExpressionCalculation.ToolTip = "Calculate";
            this.btnExpressionCalculation.Click += new System.EventHandler(this.btnCal_Click);
            // 
            // FrmPr_Item_Output_Sap_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Name = "FrmPr_Item_Output_Sap_EditList";
            this.Text = "Output list";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
