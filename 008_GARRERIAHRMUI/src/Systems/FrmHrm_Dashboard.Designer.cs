namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.Pie3DSeriesView pie3DSeriesView1 = new DevExpress.XtraCharts.Pie3DSeriesView();
            this.leftShadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.centerShadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.rightGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.gridTertiary = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.summaryContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.chartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightSplitter = new System.Windows.Forms.Splitter();
            this.middleGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.centerDataGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightShadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.chartGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.bottomDataGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.chartContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.summaryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomSplitter = new System.Windows.Forms.Splitter();
            this.centerGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.gridSecondary = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.centerSplitter = new System.Windows.Forms.Splitter();
            this.leftSplitter = new System.Windows.Forms.Splitter();
            this.leftGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.chartControl = new DevExpress.XtraCharts.ChartControl();
            ((System.ComponentModel.ISupportInitialize)(this.leftShadowPanel)).BeginInit();
            this.leftShadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.centerShadowPanel)).BeginInit();
            this.centerShadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightGroupBox)).BeginInit();
            this.rightGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTertiary)).BeginInit();
            this.summaryContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.middleGroupBox)).BeginInit();
            this.middleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.centerDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightShadowPanel)).BeginInit();
            this.rightShadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartGroupBox)).BeginInit();
            this.chartGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomDataGrid)).BeginInit();
            this.chartContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.centerGroupBox)).BeginInit();
            this.centerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSecondary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftGroupBox)).BeginInit();
            this.leftGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView1)).BeginInit();
            this.SuspendLayout();
            // 
            // leftShadowPanel
            // 
            this.leftShadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.leftShadowPanel.Appearance.Options.UseBackColor = true;
            this.leftShadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.leftShadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.leftShadowPanel.Controls.Add(this.centerShadowPanel);
            this.leftShadowPanel.Controls.Add(this.rightShadowPanel);
            this.leftShadowPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftShadowPanel.Location = new System.Drawing.Point(0, 0);
            this.leftShadowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.leftShadowPanel.Name = "mLINEPanelBottom";
            this.leftShadowPanel.NoBorderColor = false;
            this.leftShadowPanel.ShowCaption = false;
            this.leftShadowPanel.Size = new System.Drawing.Size(680, 490);
            this.leftShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.leftShadowPanel.TabIndex = 1;
            // 
            // centerShadowPanel
            // 
            this.centerShadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.centerShadowPanel.Appearance.Options.UseBackColor = true;
            this.centerShadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.centerShadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.centerShadowPanel.Controls.Add(this.rightGroupBox);
            this.centerShadowPanel.Controls.Add(this.rightSplitter);
            this.centerShadowPanel.Controls.Add(this.middleGroupBox);
            this.centerShadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.centerShadowPanel.Location = new System.Drawing.Point(0, 0);
            this.centerShadowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.centerShadowPanel.Name = "mLINESplitContainerV";
            this.centerShadowPanel.NoBorderColor = false;
            this.centerShadowPanel.ShowCaption = false;
            this.centerShadowPanel.Size = new System.Drawing.Size(680, 231);
            this.centerShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.centerShadowPanel.TabIndex = 1;
            // 
            // rightGroupBox
            // 
            this.rightGroupBox.Controls.Add(this.gridTertiary);
            this.rightGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.rightGroupBox.Location = new System.Drawing.Point(0, 0);
            this.rightGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.rightGroupBox.Name = "mLINEPanelTop";
            this.rightGroupBox.Size = new System.Drawing.Size(680, 90);
            this.rightGroupBox.TabIndex = 0;
            this.rightGroupBox.Text = "Phân Trang";
            // 
            // gridTertiary
            // 
            this.gridTertiary.ContextMenuStrip = this.summaryContextMenu;
            this.gridTertiary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTertiary.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(0);
            this.gridTertiary.Location = new System.Drawing.Point(0, 0);
            this.gridTertiary.Margin = new System.Windows.Forms.Padding(0);
            this.gridTertiary.Name = "mCFGGridData";
            this.gridTertiary.Size = new System.Drawing.Size(680, 90);
            this.gridTertiary.TabIndex = 0;
            // 
            // summaryContextMenu
            // 
            this.summaryContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.summaryContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chartMenuItem});
            this.summaryContextMenu.Name = "mCFGGridMenuStrip";
            this.summaryContextMenu.Size = new System.Drawing.Size(114, 28);
            // 
            // chartMenuItem
            // 
            this.chartMenuItem.Name = "btnTopGrid_Edit";
            this.chartMenuItem.Size = new System.Drawing.Size(113, 24);
            this.chartMenuItem.Tag = "Edit";
            this.chartMenuItem.Text = "MNUEdit";
            this.chartMenuItem.Click += new System.EventHandler(this.HandleCustomizeClick);
            // 
            // rightSplitter
            // 
            this.rightSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightSplitter.Location = new System.Drawing.Point(0, 90);
            this.rightSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.rightSplitter.Name = "mLINEVerticalSpliiter";
            this.rightSplitter.Size = new System.Drawing.Size(680, 5);
            this.rightSplitter.TabIndex = 2;
            this.rightSplitter.TabStop = false;
            // 
            // middleGroupBox
            // 
            this.middleGroupBox.Controls.Add(this.centerDataGrid);
            this.middleGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.middleGroupBox.Location = new System.Drawing.Point(0, 95);
            this.middleGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.middleGroupBox.Name = "mLINEPanelBottomLeft";
            this.middleGroupBox.Size = new System.Drawing.Size(680, 136);
            this.middleGroupBox.TabIndex = 4;
            this.middleGroupBox.Text = "Phân Trang";
            // 
            // centerDataGrid
            // 
            this.centerDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.centerDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.centerDataGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(0);
            this.centerDataGrid.Location = new System.Drawing.Point(0, 0);
            this.centerDataGrid.Margin = new System.Windows.Forms.Padding(0);
            this.centerDataGrid.Name = "mCFGGrid_Dashboard";
            this.centerDataGrid.Size = new System.Drawing.Size(680, 136);
            this.centerDataGrid.TabIndex = 0;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem});
            this.gridContextMenu.Name = "mCFGGridMenuStrip";
            this.gridContextMenu.Size = new System.Drawing.Size(114, 28);
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Name = "btnLeftGrid_Edit";
            this.contextMenuItem.Size = new System.Drawing.Size(113, 24);
            this.contextMenuItem.Tag = "Edit";
            this.contextMenuItem.Text = "MNUEdit";
            this.contextMenuItem.Click += new System.EventHandler(this.HandleCustomizeClick);
            // 
            // rightShadowPanel
            // 
            this.rightShadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.rightShadowPanel.Appearance.Options.UseBackColor = true;
            this.rightShadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.rightShadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rightShadowPanel.Controls.Add(this.chartGroupBox);
            this.rightShadowPanel.Controls.Add(this.bottomSplitter);
            this.rightShadowPanel.Controls.Add(this.centerGroupBox);
            this.rightShadowPanel.Controls.Add(this.centerSplitter);
            this.rightShadowPanel.Controls.Add(this.leftSplitter);
            this.rightShadowPanel.Controls.Add(this.leftGroupBox);
            this.rightShadowPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightShadowPanel.Location = new System.Drawing.Point(690, 0);
            this.rightShadowPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightShadowPanel.Name = "mLINEBottomRight";
            this.rightShadowPanel.NoBorderColor = false;
            this.rightShadowPanel.ShowCaption = false;
            this.rightShadowPanel.Size = new System.Drawing.Size(510, 490);
            this.rightShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.rightShadowPanel.TabIndex = 2;
            // 
            // chartGroupBox
            // 
            this.chartGroupBox.Controls.Add(this.bottomDataGrid);
            this.chartGroupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chartGroupBox.Location = new System.Drawing.Point(0, 80);
            this.chartGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.chartGroupBox.Name = "mCFGPanelBottomRight";
            this.chartGroupBox.Size = new System.Drawing.Size(510, 151);
            this.chartGroupBox.TabIndex = 3;
            this.chartGroupBox.Text = "Phân Trang";
            // 
            // bottomDataGrid
            // 
            this.bottomDataGrid.ContextMenuStrip = this.chartContextMenu;
            this.bottomDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomDataGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(0);
            this.bottomDataGrid.Location = new System.Drawing.Point(0, 0);
            this.bottomDataGrid.Margin = new System.Windows.Forms.Padding(0);
            this.bottomDataGrid.Name = "mCFGGridData_Tick";
            this.bottomDataGrid.Size = new System.Drawing.Size(510, 151);
            this.bottomDataGrid.TabIndex = 0;
            // 
            // chartContextMenu
            // 
            this.chartContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.chartContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.summaryMenuItem});
            this.chartContextMenu.Name = "mCFGGridMenuStrip";
            this.chartContextMenu.Size = new System.Drawing.Size(114, 28);
            // 
            // summaryMenuItem
            // 
            this.summaryMenuItem.Name = "btnRightGrid_Edit";
            this.summaryMenuItem.Size = new System.Drawing.Size(113, 24);
            this.summaryMenuItem.Tag = "Edit";
            this.summaryMenuItem.Text = "MNUEdit";
            this.summaryMenuItem.Click += new System.EventHandler(this.HandleCustomizeClick);
            // 
            // bottomSplitter
            // 
            this.bottomSplitter.Location = new System.Drawing.Point(0, 75);
            this.bottomSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.bottomSplitter.Name = "splitter1";
            this.bottomSplitter.Size = new System.Drawing.Size(510, 5);
            this.bottomSplitter.TabIndex = 2;
            this.bottomSplitter.TabStop = false;
            // 
            // centerGroupBox
            // 
            this.centerGroupBox.Controls.Add(this.gridSecondary);
            this.centerGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.centerGroupBox.Location = new System.Drawing.Point(0, 80);
            this.centerGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.centerGroupBox.Name = "centerGroupBox";
            this.centerGroupBox.Size = new System.Drawing.Size(510, 75);
            this.centerGroupBox.TabIndex = 1;
            this.centerGroupBox.Text = "Phân Trang";
            // 
            // gridSecondary
            // 
            this.gridSecondary.ContextMenuStrip = this.chartContextMenu;
            this.gridSecondary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSecondary.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(0);
            this.gridSecondary.Location = new System.Drawing.Point(0, 0);
            this.gridSecondary.Margin = new System.Windows.Forms.Padding(0);
            this.gridSecondary.Name = "gridSecondary";
            this.gridSecondary.Size = new System.Drawing.Size(510, 75);
            this.gridSecondary.TabIndex = 0;
            // 
            // centerSplitter
            // 
            this.centerSplitter.Location = new System.Drawing.Point(0, 155);
            this.centerSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.centerSplitter.Name = "centerSplitter";
            this.centerSplitter.Size = new System.Drawing.Size(510, 5);
            this.centerSplitter.TabIndex = 4;
            this.centerSplitter.TabStop = false;
            // 
            // leftSplitter
            // 
            this.leftSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.leftSplitter.Location = new System.Drawing.Point(0, 75);
            this.leftSplitter.Margin = new System.Windows.Forms.Padding(0);
            this.leftSplitter.Name = "leftSplitter";
            this.leftSplitter.Size = new System.Drawing.Size(510, 5);
            this.leftSplitter.TabIndex = 5;
            this.leftSplitter.TabStop = false;
            // 
            // leftGroupBox
            // 
            this.leftGroupBox.Controls.Add(this.chartControl);
            this.leftGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.leftGroupBox.Location = new System.Drawing.Point(0, 0);
            this.leftGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.leftGroupBox.Name = "mCFGPanelBottom";
            this.leftGroupBox.Size = new System.Drawing.Size(510, 75);
            this.leftGroupBox.TabIndex = 0;
            this.leftGroupBox.Text = "Phân Trang";
            // 
            // chartControl
            // 
            this.chartControl.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.chartControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.chartControl.Legend.Name = "Default Legend";
            this.chartControl.Location = new System.Drawing.Point(0, 0);
            this.chartControl.Margin = new System.Windows.Forms.Padding(0);
            this.chartControl.Name = "ucrlDashboard";
            this.chartControl.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl.SeriesTemplate.View = pie3DSeriesView1;
            this.chartControl.Size = new System.Drawing.Size(510, 75);
            this.chartControl.TabIndex = 0;
            // 
            // FrmHrm_Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 790);
            this.Controls.Add(this.leftShadowPanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Dashboard";
            this.Text = "FrmHrm_Dashboard";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.leftShadowPanel)).EndInit();
            this.leftShadowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.centerShadowPanel)).EndInit();
            this.centerShadowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightGroupBox)).EndInit();
            this.rightGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTertiary)).EndInit();
            this.summaryContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.middleGroupBox)).EndInit();
            this.middleGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.centerDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rightShadowPanel)).EndInit();
            this.rightShadowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartGroupBox)).EndInit();
            this.chartGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomDataGrid)).EndInit();
            this.chartContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.centerGroupBox)).EndInit();
            this.centerGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSecondary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftGroupBox)).EndInit();
            this.leftGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pie3DSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Base.Controls.GARRERIAShadowPanel leftShadowPanel;
        private Base.Controls.GARRERIAShadowPanel centerShadowPanel;
        private Base.Controls.GARRERIAGroupBox rightGroupBox;
        private Base.Controls.GARRERIADataGrid gridTertiary;
        private Base.Controls.GARRERIAGroupBox middleGroupBox;
        private Base.Controls.GARRERIADataGrid centerDataGrid;
        private System.Windows.Forms.Splitter rightSplitter;
        private Base.Controls.GARRERIAShadowPanel rightShadowPanel;
        private Base.Controls.GARRERIAGroupBox chartGroupBox;
        private Base.Controls.GARRERIADataGrid bottomDataGrid;
        private Base.Controls.GARRERIAGroupBox centerGroupBox;
        private Base.Controls.GARRERIADataGrid gridSecondary;
        private System.Windows.Forms.Splitter centerSplitter;
        private System.Windows.Forms.Splitter leftSplitter;
        private Base.Controls.GARRERIAGroupBox leftGroupBox;
        private DevExpress.XtraCharts.ChartControl chartControl;
        private System.Windows.Forms.Splitter bottomSplitter;
        private System.Windows.Forms.ToolStripMenuItem chartMenuItem;
        private System.Windows.Forms.ContextMenuStrip summaryContextMenu;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem;
        private System.Windows.Forms.ContextMenuStrip chartContextMenu;
        private System.Windows.Forms.ToolStripMenuItem summaryMenuItem;
    }
}
