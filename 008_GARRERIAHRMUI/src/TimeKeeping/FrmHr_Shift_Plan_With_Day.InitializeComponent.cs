/*
 * Builds a left-docked search panel of labels and a one-item paste menu for the grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_With_Day : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Shift_Plan_With_Day));
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.dayLabel19 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel18 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel17 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel16 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel15 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayEndLabel = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel13 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel12 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel11 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel10 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel9 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel8 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel7 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel6 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel5 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel4 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel3 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel2 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel1 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dayLabel0 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dockPanelControl = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.dockContainer.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(3, 4);
            this.groupGrid.Size = new System.Drawing.Size(664, 137);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1000, 140);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 3);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1000, 700);
            // 
            // shadowPanel
            // 
            this.shadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.Appearance.Options.UseBackColor = true;
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Controls.Add(this.dayLabel19);
            this.shadowPanel.Controls.Add(this.dayLabel18);
            this.shadowPanel.Controls.Add(this.dayLabel17);
            this.shadowPanel.Controls.Add(this.dayLabel16);
            this.shadowPanel.Controls.Add(this.dayLabel15);
            this.shadowPanel.Controls.Add(this.dayEndLabel);
            this.shadowPanel.Controls.Add(this.dayLabel13);
            this.shadowPanel.Controls.Add(this.dayLabel12);
            this.shadowPanel.Controls.Add(this.dayLabel11);
            this.shadowPanel.Controls.Add(this.dayLabel10);
            this.shadowPanel.Controls.Add(this.dayLabel9);
            this.shadowPanel.Controls.Add(this.dayLabel8);
            this.shadowPanel.Controls.Add(this.dayLabel7);
            this.shadowPanel.Controls.Add(this.dayLabel6);
            this.shadowPanel.Controls.Add(this.dayLabel5);
            this.shadowPanel.Controls.Add(this.dayLabel4);
            this.shadowPanel.Controls.Add(this.dayLabel3);
            this.shadowPanel.Controls.Add(this.dayLabel2);
            this.shadowPanel.Controls.Add(this.dayLabel1);
            this.shadowPanel.Controls.Add(this.dayLabel0);
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.shadowPanel.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel.Name = "GroupSearch";
            this.shadowPanel.NoBorderColor = false;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new System.Drawing.Size(215, 698);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 11;
            // 
            // dayLabel19
            // 
            this.dayLabel19.AutoSize = true;
            this.dayLabel19.HelpText = "";
            this.dayLabel19.Location = new System.Drawing.Point(16, 25);
            this.dayLabel19.Name = "SearchFilterToDate";
            this.dayLabel19.Size = new System.Drawing.Size(199, 26);
            this.dayLabel19.TabIndex = 20;
            // 
            // dayLabel18
            // 
            this.dayLabel18.AutoSize = true;
            this.dayLabel18.HelpText = "";
            this.dayLabel18.Location = new System.Drawing.Point(13, 150);
            this.dayLabel18.Name = "SearchShiftCode";
            this.dayLabel18.Size = new System.Drawing.Size(49, 26);
            this.dayLabel18.TabIndex = 19;
            // 
            // dayLabel17
            // 
            this.dayLabel17.AutoSize = true;
            this.dayLabel17.HelpText = "";
            this.dayLabel17.Location = new System.Drawing.Point(13, 120);
            this.dayLabel17.Name = "SearchGroupCode";
            this.dayLabel17.Size = new System.Drawing.Size(61, 26);
            this.dayLabel17.TabIndex = 18;
            // 
            // dayLabel16
            // 
            this.dayLabel16.AutoSize = true;
            this.dayLabel16.HelpText = "";
            this.dayLabel16.Location = new System.Drawing.Point(13, 90);
            this.dayLabel16.Name = "SearchEmployeeCode";
            this.dayLabel16.Size = new System.Drawing.Size(91, 26);
            this.dayLabel16.TabIndex = 17;
            // 
            // dayLabel15
            // 
            this.dayLabel15.AutoSize = true;
            this.dayLabel15.HelpText = "";
            this.dayLabel15.Location = new System.Drawing.Point(16, 55);
            this.dayLabel15.Name = "SearchFilterFromDate";
            this.dayLabel15.Size = new System.Drawing.Size(197, 26);
            this.dayLabel15.TabIndex = 16;
            // 
            // dayEndLabel
            // 
            this.dayEndLabel.AutoSize = true;
            this.dayEndLabel.HelpText = "";
            this.dayEndLabel.Location = new System.Drawing.Point(132, 192);
            this.dayEndLabel.Name = "SearchBtnClear";
            this.dayEndLabel.Size = new System.Drawing.Size(73, 26);
            this.dayEndLabel.TabIndex = 15;
            // 
            // dayLabel13
            // 
            this.dayLabel13.AutoSize = true;
            this.dayLabel13.HelpText = "";
            this.dayLabel13.Location = new System.Drawing.Point(11, 221);
            this.dayLabel13.Name = "SearchBtnAdvance";
            this.dayLabel13.Size = new System.Drawing.Size(87, 26);
            this.dayLabel13.TabIndex = 14;
            // 
            // dayLabel12
            // 
            this.dayLabel12.AutoSize = true;
            this.dayLabel12.HelpText = "";
            this.dayLabel12.Location = new System.Drawing.Point(13, 192);
            this.dayLabel12.Name = "SearchBtnExecute";
            this.dayLabel12.Size = new System.Drawing.Size(77, 26);
            this.dayLabel12.TabIndex = 13;
            // 
            // dayLabel11
            // 
            this.dayLabel11.AutoSize = true;
            this.dayLabel11.HelpText = "";
            this.dayLabel11.Location = new System.Drawing.Point(79, 1);
            this.dayLabel11.Name = "TuNgay";
            this.dayLabel11.Size = new System.Drawing.Size(51, 26);
            this.dayLabel11.TabIndex = 12;
            // 
            // dayLabel10
            // 
            this.dayLabel10.AutoSize = true;
            this.dayLabel10.HelpText = "";
            this.dayLabel10.Location = new System.Drawing.Point(206, 249);
            this.dayLabel10.Name = "Label1";
            this.dayLabel10.Size = new System.Drawing.Size(97, 26);
            this.dayLabel10.TabIndex = 11;
            // 
            // dayLabel9
            // 
            this.dayLabel9.AutoSize = true;
            this.dayLabel9.HelpText = "";
            this.dayLabel9.Location = new System.Drawing.Point(141, 1);
            this.dayLabel9.Name = "DenNgay";
            this.dayLabel9.Size = new System.Drawing.Size(58, 26);
            this.dayLabel9.TabIndex = 10;
            // 
            // dayLabel8
            // 
            this.dayLabel8.AutoSize = true;
            this.dayLabel8.HelpText = "";
            this.dayLabel8.Location = new System.Drawing.Point(46, 1);
            this.dayLabel8.Name = "Label3";
            this.dayLabel8.Size = new System.Drawing.Size(37, 26);
            this.dayLabel8.TabIndex = 9;
            // 
            // dayLabel7
            // 
            this.dayLabel7.AutoSize = true;
            this.dayLabel7.HelpText = "";
            this.dayLabel7.Location = new System.Drawing.Point(20, 1);
            this.dayLabel7.Name = "ShiftName";
            this.dayLabel7.Size = new System.Drawing.Size(30, 26);
            this.dayLabel7.TabIndex = 8;
            // 
            // dayLabel6
            // 
            this.dayLabel6.AutoSize = true;
            this.dayLabel6.HelpText = "";
            this.dayLabel6.Location = new System.Drawing.Point(2, 1);
            this.dayLabel6.Name = "ShiftCode";
            this.dayLabel6.Size = new System.Drawing.Size(20, 26);
            this.dayLabel6.TabIndex = 7;
            // 
            // dayLabel5
            // 
            this.dayLabel5.AutoSize = true;
            this.dayLabel5.HelpText = "";
            this.dayLabel5.Location = new System.Drawing.Point(233, 1);
            this.dayLabel5.Name = "GroupName";
            this.dayLabel5.Size = new System.Drawing.Size(32, 26);
            this.dayLabel5.TabIndex = 6;
            // 
            // dayLabel4
            // 
            this.dayLabel4.AutoSize = true;
            this.dayLabel4.HelpText = "";
            this.dayLabel4.Location = new System.Drawing.Point(203, 1);
            this.dayLabel4.Name = "GroupCode";
            this.dayLabel4.Size = new System.Drawing.Size(22, 26);
            this.dayLabel4.TabIndex = 5;
            // 
            // dayLabel3
            // 
            this.dayLabel3.AutoSize = true;
            this.dayLabel3.HelpText = "";
            this.dayLabel3.Location = new System.Drawing.Point(119, 1);
            this.dayLabel3.Name = "EmployeeName";
            this.dayLabel3.Size = new System.Drawing.Size(54, 26);
            this.dayLabel3.TabIndex = 4;
            // 
            // dayLabel2
            // 
            this.dayLabel2.AutoSize = true;
            this.dayLabel2.HelpText = "";
            this.dayLabel2.Location = new System.Drawing.Point(78, 1);
            this.dayLabel2.Name = "EmployeeCode";
            this.dayLabel2.Size = new System.Drawing.Size(44, 26);
            this.dayLabel2.TabIndex = 3;
            // 
            // dayLabel1
            // 
            this.dayLabel1.AutoSize = true;
            this.dayLabel1.HelpText = "";
            this.dayLabel1.Location = new System.Drawing.Point(270, 1);
            this.dayLabel1.Name = "DayLabel1";
            this.dayLabel1.Size = new System.Drawing.Size(20, 26);
            this.dayLabel1.TabIndex = 2;
            // 
            // dayLabel0
            // 
            this.dayLabel0.AutoSize = true;
            this.dayLabel0.HelpText = "";
            this.dayLabel0.Location = new System.Drawing.Point(295, 1);
            this.dayLabel0.Name = "DayLabel0";
            this.dayLabel0.Size = new System.Drawing.Size(20, 26);
            this.dayLabel0.TabIndex = 1;
            // 
            // dockPanelControl
            // 
            this.dockPanelControl.Form = this;
            this.dockPanelControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel});
            this.dockPanelControl.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel
            // 
            this.dockPanel.Controls.Add(this.dockContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel.FloatSize = new System.Drawing.Size(245, 199);
            this.dockPanel.FloatVertical = true;
            this.dockPanel.ID = new System.Guid("dbfc9cd6-ba13-4a89-a6e7-24dc88c1e343");
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "SearchWindow";
            this.dockPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dockPanel.Size = new System.Drawing.Size(219, 704);
            this.dockPanel.Text = "Tìm Kiếm";
            // 
            // dockContainer
            // 
            this.dockContainer.Controls.Add(this.shadowPanel);
            this.dockContainer.Location = new System.Drawing.Point(3, 26);
            this.dockContainer.Name = "SearchWindowDockContainer";
            this.dockContainer.Size = new System.Drawing.Size(213, 675);
            this.dockContainer.TabIndex = 0;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridMenuItem});
            this.contextMenu.Name = "GridContextMenuStrip";
            this.contextMenu.Size = new System.Drawing.Size(182, 28);
            // 
            // gridMenuItem
            // 
            this.gridMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("statica8A78ToolStripMenuItem1.Image")));
            this.gridMenuItem.Name = "statica8A78ToolStripMenuItem1";
            this.gridMenuItem.Size = new System.Drawing.Size(181, 24);
            this.gridMenuItem.Tag = "PASTE";
            this.gridMenuItem.Text = "Dán Dữ Liệu";
            this.gridMenuItem.Click += new System.EventHandler(this.EditSelectedRowsValue);
            // 
            // FrmHr_Shift_Plan_With_Day
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 951);
            this.Controls.Add(this.dockPanel);
            this.Name = "FrmHr_Shift_Plan_With_Day";
            this.Text = "FrmHr_Shift_Plan_With_Day";
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(false);
            this.shadowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.dockContainer.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
