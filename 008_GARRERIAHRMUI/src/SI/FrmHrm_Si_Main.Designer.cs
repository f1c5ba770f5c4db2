using Resources;

namespace GARRERIA.HRMUI.SI
{
    partial class FrmHrm_Si_Main
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdjIncrease;
        private GARRERIA.Base.Controls.GARRERIAButton btnReduction;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupReduction;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupReport;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdjReduction;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupAdjust;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupIncrease;
        private GARRERIA.Base.Controls.GARRERIAButton btnIncrease;
        private GARRERIA.Base.Controls.GARRERIAButton btnIncreaseOn;
        private GARRERIA.Base.Controls.GARRERIAButton btnExport;
        private GARRERIA.Base.Controls.GARRERIAButton btnOther;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHrm_Si_Main));
            this.btnReduction = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAdjIncrease = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupReduction = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnAdjReduction = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupReport = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnOther = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnExport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupAdjust = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.btnIncreaseOn = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnIncrease = new GARRERIA.Base.Controls.GARRERIAButton();
            this.groupIncrease = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupReduction)).BeginInit();
            this.groupReduction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupReport)).BeginInit();
            this.groupReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAdjust)).BeginInit();
            this.groupAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIncrease)).BeginInit();
            this.groupIncrease.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(54156) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(54160), IntConstants.Get(54164));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54168));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(54172), IntConstants.Get(54176));
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(54180), IntConstants.Get(54184));
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54188));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(54192), IntConstants.Get(54196));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54200));
            this.split.Size = new System.Drawing.Size(IntConstants.Get(54204), IntConstants.Get(54208));
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = IntConstants.Get(54212) != 0;
            this.groupTop.Controls.Add(this.groupAdjust);
            this.groupTop.Controls.Add(this.groupReport);
            this.groupTop.Controls.Add(this.groupReduction);
            this.groupTop.Controls.Add(this.groupIncrease);
            this.groupTop.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54216));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(54220), IntConstants.Get(54224));
            // 
            // btnReduction
            // 
            this.btnReduction.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54228), (System.Drawing.FontStyle)IntConstants.Get(54232));
            this.btnReduction.Appearance.Options.UseFont = IntConstants.Get(54236) != 0;
            this.btnReduction.HelpText = "";
            this.btnReduction.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(189420));
            this.btnReduction.Location = new System.Drawing.Point(IntConstants.Get(54240), IntConstants.Get(54244));
            this.btnReduction.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54248));
            this.btnReduction.Name = StringTable.Get(189483);
            this.btnReduction.Size = new System.Drawing.Size(IntConstants.Get(54252), IntConstants.Get(54256));
            this.btnReduction.TabIndex = IntConstants.Get(54260);
            this.btnReduction.Text = StringTable.Get(189508);
            this.btnReduction.ToolTip = StringTable.Get(189525);
            this.btnReduction.Click += new System.EventHandler(this.btnReduction_Click);
            // 
            // btnAdjIncrease
            // 
            this.btnAdjIncrease.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54264), (System.Drawing.FontStyle)IntConstants.Get(54268));
            this.btnAdjIncrease.Appearance.Options.UseFont = IntConstants.Get(54272) != 0;
            this.btnAdjIncrease.HelpText = "";
            this.btnAdjIncrease.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(189592));
            this.btnAdjIncrease.Location = new System.Drawing.Point(IntConstants.Get(54276), IntConstants.Get(54280));
            this.btnAdjIncrease.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54284));
            this.btnAdjIncrease.Name = StringTable.Get(189667);
            this.btnAdjIncrease.Size = new System.Drawing.Size(IntConstants.Get(54288), IntConstants.Get(54292));
            this.btnAdjIncrease.TabIndex = IntConstants.Get(54296);
            this.btnAdjIncrease.Tag = StringTable.Get(189704);
            this.btnAdjIncrease.Text = StringTable.Get(189717);
            this.btnAdjIncrease.ToolTip = StringTable.Get(189726);
            this.btnAdjIncrease.Click += new System.EventHandler(this.btnAdjIncrease_Click);
            // 
            // groupReduction
            // 
            this.groupReduction.Controls.Add(this.btnReduction);
            this.groupReduction.Location = new System.Drawing.Point(IntConstants.Get(54300), IntConstants.Get(54304));
            this.groupReduction.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54308));
            this.groupReduction.Name = StringTable.Get(189803);
            this.groupReduction.Size = new System.Drawing.Size(IntConstants.Get(54312), IntConstants.Get(54316));
            this.groupReduction.TabIndex = IntConstants.Get(54320);
            this.groupReduction.Text = StringTable.Get(189832);
            // 
            // btnAdjReduction
            // 
            this.btnAdjReduction.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54324), (System.Drawing.FontStyle)IntConstants.Get(54328));
            this.btnAdjReduction.Appearance.Options.UseFont = IntConstants.Get(54332) != 0;
            this.btnAdjReduction.HelpText = "";
            this.btnAdjReduction.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(189851));
            this.btnAdjReduction.Location = new System.Drawing.Point(IntConstants.Get(54336), IntConstants.Get(54340));
            this.btnAdjReduction.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54344));
            this.btnAdjReduction.Name = StringTable.Get(189928);
            this.btnAdjReduction.Size = new System.Drawing.Size(IntConstants.Get(54348), IntConstants.Get(54352));
            this.btnAdjReduction.TabIndex = IntConstants.Get(54356);
            this.btnAdjReduction.Tag = StringTable.Get(189704);
            this.btnAdjReduction.Text = StringTable.Get(189967);
            this.btnAdjReduction.ToolTip = StringTable.Get(189726);
            this.btnAdjReduction.Click += new System.EventHandler(this.btnAdjReduction_Click);
            // 
            // groupReport
            // 
            this.groupReport.Controls.Add(this.btnOther);
            this.groupReport.Controls.Add(this.btnExport);
            this.groupReport.Controls.Add(this.btnPrint);
            this.groupReport.Location = new System.Drawing.Point(IntConstants.Get(54360), IntConstants.Get(54364));
            this.groupReport.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54368));
            this.groupReport.Name = StringTable.Get(189976);
            this.groupReport.Size = new System.Drawing.Size(IntConstants.Get(54372), IntConstants.Get(54376));
            this.groupReport.TabIndex = IntConstants.Get(54380);
            this.groupReport.Tag = StringTable.Get(189997);
            this.groupReport.Text = StringTable.Get(190008);
            // 
            // btnOther
            // 
            this.btnOther.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54384), (System.Drawing.FontStyle)IntConstants.Get(54388));
            this.btnOther.Appearance.Options.UseFont = IntConstants.Get(54392) != 0;
            this.btnOther.HelpText = "";
            this.btnOther.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(190029));
            this.btnOther.Location = new System.Drawing.Point(IntConstants.Get(54396), IntConstants.Get(54400));
            this.btnOther.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54404));
            this.btnOther.Name = StringTable.Get(190118);
            this.btnOther.Size = new System.Drawing.Size(IntConstants.Get(54408), IntConstants.Get(54412));
            this.btnOther.TabIndex = IntConstants.Get(54416);
            this.btnOther.Tag = StringTable.Get(57982);
            this.btnOther.Text = StringTable.Get(190169);
            this.btnOther.ToolTip = StringTable.Get(57994);
            this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
            // 
            // btnExport
            // 
            this.btnExport.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54420), (System.Drawing.FontStyle)IntConstants.Get(54424));
            this.btnExport.Appearance.Options.UseFont = IntConstants.Get(54428) != 0;
            this.btnExport.HelpText = "";
            this.btnExport.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(190210));
            this.btnExport.Location = new System.Drawing.Point(IntConstants.Get(54432), IntConstants.Get(54436));
            this.btnExport.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54440));
            this.btnExport.Name = StringTable.Get(190279);
            this.btnExport.Size = new System.Drawing.Size(IntConstants.Get(54444), IntConstants.Get(54448));
            this.btnExport.TabIndex = IntConstants.Get(54452);
            this.btnExport.Tag = StringTable.Get(57982);
            this.btnExport.Text = StringTable.Get(190310);
            this.btnExport.ToolTip = StringTable.Get(57994);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54456), (System.Drawing.FontStyle)IntConstants.Get(54460));
            this.btnPrint.Appearance.Options.UseFont = IntConstants.Get(54464) != 0;
            this.btnPrint.HelpText = "";
            this.btnPrint.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(182675));
            this.btnPrint.Location = new System.Drawing.Point(IntConstants.Get(54468), IntConstants.Get(54472));
            this.btnPrint.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54476));
            this.btnPrint.Name = StringTable.Get(57965);
            this.btnPrint.Size = new System.Drawing.Size(IntConstants.Get(54480), IntConstants.Get(54484));
            this.btnPrint.TabIndex = IntConstants.Get(54488);
            this.btnPrint.Tag = StringTable.Get(57982);
            this.btnPrint.Text = StringTable.Get(57989);
            this.btnPrint.ToolTip = StringTable.Get(57994);
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // groupAdjust
            // 
            this.groupAdjust.Controls.Add(this.btnAdjReduction);
            this.groupAdjust.Controls.Add(this.btnAdjIncrease);
            this.groupAdjust.Location = new System.Drawing.Point(IntConstants.Get(54492), IntConstants.Get(54496));
            this.groupAdjust.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54500));
            this.groupAdjust.Name = StringTable.Get(190357);
            this.groupAdjust.Size = new System.Drawing.Size(IntConstants.Get(54504), IntConstants.Get(54508));
            this.groupAdjust.TabIndex = IntConstants.Get(54512);
            this.groupAdjust.Text = StringTable.Get(190380);
            // 
            // btnIncreaseOn
            // 
            this.btnIncreaseOn.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54516), (System.Drawing.FontStyle)IntConstants.Get(54520));
            this.btnIncreaseOn.Appearance.Options.UseFont = IntConstants.Get(54524) != 0;
            this.btnIncreaseOn.HelpText = "";
            this.btnIncreaseOn.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(190419));
            this.btnIncreaseOn.Location = new System.Drawing.Point(IntConstants.Get(54528), IntConstants.Get(54532));
            this.btnIncreaseOn.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54536));
            this.btnIncreaseOn.Name = StringTable.Get(190494);
            this.btnIncreaseOn.Size = new System.Drawing.Size(IntConstants.Get(54540), IntConstants.Get(54544));
            this.btnIncreaseOn.TabIndex = IntConstants.Get(54548);
            this.btnIncreaseOn.Tag = StringTable.Get(190531);
            this.btnIncreaseOn.Text = StringTable.Get(190544);
            this.btnIncreaseOn.ToolTip = StringTable.Get(190561);
            this.btnIncreaseOn.Click += new System.EventHandler(this.btnIncreaseOn_Click);
            // 
            // btnIncrease
            // 
            this.btnIncrease.Appearance.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.FloatResources(54552), (System.Drawing.FontStyle)IntConstants.Get(54556));
            this.btnIncrease.Appearance.Options.UseFont = IntConstants.Get(54560) != 0;
            this.btnIncrease.HelpText = "";
            this.btnIncrease.ImageOptions.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(190616));
            this.btnIncrease.Location = new System.Drawing.Point(IntConstants.Get(54564), IntConstants.Get(54568));
            this.btnIncrease.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54572));
            this.btnIncrease.Name = StringTable.Get(190685);
            this.btnIncrease.Size = new System.Drawing.Size(IntConstants.Get(54576), IntConstants.Get(54580));
            this.btnIncrease.TabIndex = IntConstants.Get(54584);
            this.btnIncrease.Tag = StringTable.Get(57793);
            this.btnIncrease.Text = StringTable.Get(190716);
            this.btnIncrease.ToolTip = StringTable.Get(190733);
            this.btnIncrease.Click += new System.EventHandler(this.btnIncrease_Click);
            // 
            // groupIncrease
            // 
            this.groupIncrease.Controls.Add(this.btnIncrease);
            this.groupIncrease.Controls.Add(this.btnIncreaseOn);
            this.groupIncrease.Location = new System.Drawing.Point(IntConstants.Get(54588), IntConstants.Get(54592));
            this.groupIncrease.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54596));
            this.groupIncrease.Name = StringTable.Get(190834);
            this.groupIncrease.Size = new System.Drawing.Size(IntConstants.Get(54600), IntConstants.Get(54604));
            this.groupIncrease.TabIndex = IntConstants.Get(54608);
            this.groupIncrease.Text = StringTable.Get(190861);
            // 
            // FrmHrm_Si_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(54612), IntConstants.FloatResources(54616));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(54620);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(54624), IntConstants.Get(54628));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.Get(54632), IntConstants.Get(54636), IntConstants.Get(54640), IntConstants.Get(54644));
            this.Name = StringTable.Get(190898);
            this.Text = StringTable.Get(190898);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(54648) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(54652) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupReduction)).EndInit();
            this.groupReduction.ResumeLayout(IntConstants.Get(54656) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupReport)).EndInit();
            this.groupReport.ResumeLayout(IntConstants.Get(54660) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupAdjust)).EndInit();
            this.groupAdjust.ResumeLayout(IntConstants.Get(54664) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupIncrease)).EndInit();
            this.groupIncrease.ResumeLayout(IntConstants.Get(54668) != 0);
            this.ResumeLayout(IntConstants.Get(54672) != 0);
        }
    }
}
