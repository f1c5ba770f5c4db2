using System;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_V3_Month_All_EditList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.HRMUI.TimeKeeping.FrmHr_Time_Work_V3_Month_All_EditList));
            gridContextMenu = new ContextMenuStrip(components);
            menuExportItem = new ToolStripMenuItem();
            menuSeparator1 = new ToolStripSeparator();
            menuRefreshItem = new ToolStripMenuItem();
            menuSeparator2 = new ToolStripSeparator();
            menuPrintItem = new ToolStripMenuItem();
            menuSettingsItem = new ToolStripMenuItem();
            menuSeparator3 = new ToolStripSeparator();
            menuFilterItem = new ToolStripMenuItem();
            dataGrid = new GARRERIADataGrid();
            treeSplitter = new Splitter();
            statusLabel = new GARRERIALabel();
            actionButton = new GARRERIAButton();
            closeButton = new GARRERIAButton();
            endDateEdit = new GARRERIADateCom();
            startDateEdit = new GARRERIADateCom();
            orgCombo = new GARRERIASingleComboCom();
            exportButton = new GARRERIAButton();
            refreshButton = new GARRERIAButton();
            menuColumnsItem = new ToolStripMenuItem();
            this.groupGrid.BeginInit();
            this.groupGrid.SuspendLayout();
            this.groupBox.BeginInit();
            this.groupTop.BeginInit();
            this.groupTop.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.dataGrid.BeginInit();
            this.SuspendLayout();
            //
            // groupGrid
            //
            this.groupGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupGrid.Location = new System.Drawing.Point(0, 273);
            this.groupGrid.Size = new System.Drawing.Size(1421, 760);
            //
            // groupBox
            //
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 49);
            this.groupBox.Size = new System.Drawing.Size(1421, 720);
            //
            // split
            //
            this.split.Size = new System.Drawing.Size(1421, 720);
            //
            // groupTop
            //
            this.groupTop.Controls.Add(this.refreshButton);
            this.groupTop.Controls.Add(this.exportButton);
            this.groupTop.Controls.Add(this.actionButton);
            this.groupTop.Controls.Add(this.closeButton);
            this.groupTop.Controls.Add(this.endDateEdit);
            this.groupTop.Controls.Add(this.startDateEdit);
            this.groupTop.Controls.Add(this.orgCombo);
            this.groupTop.Controls.Add(this.statusLabel);
            this.groupTop.Size = new System.Drawing.Size(1421, 95);
            //
            // gridContextMenu
            //
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menuExportItem, this.menuSeparator1, this.menuRefreshItem, this.menuColumnsItem, this.menuSeparator2, this.menuPrintItem, this.menuSettingsItem, this.menuSeparator3, this.menuFilterItem });
            this.gridContextMenu.Name = "cmnuShowNote";
            this.gridContextMenu.Size = new System.Drawing.Size(181, 120);
            //
            // menuExportItem
            //
            this.menuExportItem.Image = global::GARRERIA.HRMUI.Properties.Resources.process_16;
            this.menuExportItem.Name = "cmnuItemShowNote";
            this.menuExportItem.Size = new System.Drawing.Size(180, 30);
            this.menuExportItem.Text = "Xem ghi chú";
            this.menuExportItem.Click += new System.EventHandler(this.OnEditActionClicked);
            //
            // menuSeparator1
            //
            this.menuSeparator1.Name = "toolStripSeparator1";
            this.menuSeparator1.Size = new System.Drawing.Size(177, 6);
            //
            // menuRefreshItem
            //
            this.menuRefreshItem.Image = global::GARRERIA.HRMUI.Properties.Resources.copy;
            this.menuRefreshItem.Name = "cmnuItemCopyToClipboard";
            this.menuRefreshItem.Size = new System.Drawing.Size(180, 30);
            this.menuRefreshItem.Text = "Copy Selected";
            this.menuRefreshItem.Click += new System.EventHandler(this.OnEditActionClicked);
            //
            // menuSeparator2
            //
            this.menuSeparator2.Name = "toolStripSeparator3";
            this.menuSeparator2.Size = new System.Drawing.Size(177, 6);
            //
            // menuPrintItem
            //
            this.menuPrintItem.Image = global::GARRERIA.HRMUI.Properties.Resources.copy;
            this.menuPrintItem.Name = "cmnuCopyRow";
            this.menuPrintItem.Size = new System.Drawing.Size(180, 30);
            this.menuPrintItem.Text = "Copy dòng";
            this.menuPrintItem.Click += new System.EventHandler(this.OnEditActionClicked);
            //
            // menuSettingsItem
            //
            this.menuSettingsItem.Image = global::GARRERIA.HRMUI.Properties.Resources.copy;
            this.menuSettingsItem.Name = "cmnuCopyColumn";
            this.menuSettingsItem.Size = new System.Drawing.Size(180, 30);
            this.menuSettingsItem.Text = "Copy cột";
            this.menuSettingsItem.Click += new System.EventHandler(this.OnEditActionClicked);
            //
            // menuSeparator3
            //
            this.menuSeparator3.Name = "toolStripSeparator4";
            this.menuSeparator3.Size = new System.Drawing.Size(177, 6);
            //
            // menuFilterItem
            //
            this.menuFilterItem.Image = global::GARRERIA.HRMUI.Properties.Resources.excel_export;
            this.menuFilterItem.Name = "cmnuItemEXPORT_1";
            this.menuFilterItem.Size = new System.Drawing.Size(180, 30);
            this.menuFilterItem.Text = "Export...";
            this.menuFilterItem.Click += new System.EventHandler(this.OnEditActionClicked);
            //
            // dataGrid
            //
            this.dataGrid.ContextMenuStrip = this.gridContextMenu;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Name = "grvList";
            this.dataGrid.Size = new System.Drawing.Size(1421, 760);
            this.dataGrid.TabIndex = 3;
            //
            // treeSplitter
            //
            this.treeSplitter.Location = new System.Drawing.Point(0, 0);
            this.treeSplitter.Name = "splitter1";
            this.treeSplitter.Size = new System.Drawing.Size(1421, 3);
            this.treeSplitter.TabIndex = 4;
            this.treeSplitter.TabStop = false;
            //
            // statusLabel
            //
            this.statusLabel.AutoSize = true;
            this.statusLabel.HelpText = "";
            this.statusLabel.Location = new System.Drawing.Point(278, 13);
            this.statusLabel.Name = "lblStatus";
            this.statusLabel.Size = new System.Drawing.Size(82, 17);
            this.statusLabel.TabIndex = 1;
            //
            // actionButton
            //
            this.actionButton.HelpText = "";
            this.actionButton.Image = global::GARRERIA.HRMUI.Properties.Resources.Search;
            this.actionButton.Location = new System.Drawing.Point(989, 22);
            this.actionButton.Name = "btnSearch";
            this.actionButton.Size = new System.Drawing.Size(90, 30);
            this.actionButton.TabIndex = 13;
            this.actionButton.ToolTip = "Xử lý dữ liệu";
            this.actionButton.Click += new System.EventHandler(this.OnBlinkTimerTick);
            //
            // closeButton
            //
            this.closeButton.HelpText = "";
            this.closeButton.Image = global::GARRERIA.HRMUI.Properties.Resources.Preview;
            this.closeButton.Location = new System.Drawing.Point(1085, 22);
            this.closeButton.Name = "btnViewData";
            this.closeButton.Size = new System.Drawing.Size(100, 30);
            this.closeButton.TabIndex = 14;
            this.closeButton.ToolTip = "Tổng hợp dữ liệu công theo tháng";
            this.closeButton.Click += new System.EventHandler(this.OnDateRangeChanged);
            //
            // exportButton
            //
            this.exportButton.HelpText = "";
            this.exportButton.Image = global::GARRERIA.HRMUI.Properties.Resources.Check;
            this.exportButton.Location = new System.Drawing.Point(1189, 22);
            this.exportButton.Name = "btnOvertime";
            this.exportButton.Size = new System.Drawing.Size(59, 30);
            this.exportButton.TabIndex = 15;
            this.exportButton.ToolTip = "Check OT";
            this.exportButton.Click += new System.EventHandler(this.OnNoOpClick);
            //
            // endDateEdit
            //
            this.endDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.endDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.endDateEdit.HelpText = "";
            this.endDateEdit.IsChanged = false;
            this.endDateEdit.LabelLength = 90;
            this.endDateEdit.LabelText = "Từ ngày :";
            this.endDateEdit.Location = new System.Drawing.Point(663, 13);
            this.endDateEdit.Name = "dtFromDate";
            this.endDateEdit.Size = new System.Drawing.Size(194, 31);
            this.endDateEdit.TabIndex = 7;
            this.endDateEdit.Text = "Từ ngày :";
            //
            // startDateEdit
            //
            this.startDateEdit.BackColor = System.Drawing.Color.Transparent;
            this.startDateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.startDateEdit.HelpText = "";
            this.startDateEdit.IsChanged = false;
            this.startDateEdit.LabelLength = 90;
            this.startDateEdit.LabelText = "Đến ngày :";
            this.startDateEdit.Location = new System.Drawing.Point(663, 48);
            this.startDateEdit.Name = "dtToDate";
            this.startDateEdit.Size = new System.Drawing.Size(194, 31);
            this.startDateEdit.TabIndex = 9;
            this.startDateEdit.Text = "Đến ngày :";
            //
            // orgCombo
            //
            this.orgCombo.BackColor = System.Drawing.Color.Transparent;
            this.orgCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.orgCombo.HelpText = "";
            this.orgCombo.LabelLength = 90;
            this.orgCombo.LabelText = "Chi nhánh :";
            this.orgCombo.Location = new System.Drawing.Point(101, 13);
            this.orgCombo.Name = "cboBranch";
            this.orgCombo.Size = new System.Drawing.Size(171, 31);
            this.orgCombo.TabIndex = 5;
            this.orgCombo.Text = "Chi nhánh :";
            this.orgCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodSelected);
            //
            // refreshButton
            //
            this.refreshButton.HelpText = "";
            this.refreshButton.Image = global::GARRERIA.HRMUI.Properties.Resources.NoteB16;
            this.refreshButton.Location = new System.Drawing.Point(1054, 57);
            this.refreshButton.Name = "btnProcessAlgorithm";
            this.refreshButton.Size = new System.Drawing.Size(194, 22);
            this.refreshButton.TabIndex = 16;
            this.refreshButton.Text = "Ghi chú giải thuật tăng ca";
            this.refreshButton.ToolTip = "Hướng dẫn giải thuật TIMESHEET";
            this.refreshButton.Click += new System.EventHandler(this.OnRunSqlScriptsClick);
            //
            // menuColumnsItem
            //
            this.menuColumnsItem.Image = global::GARRERIA.HRMUI.Properties.Resources.unLock16;
            this.menuColumnsItem.Name = "cmnuItemRemoveVerification";
            this.menuColumnsItem.Size = new System.Drawing.Size(180, 30);
            this.menuColumnsItem.Text = "Hủy duyệt Timesheet";
            this.menuColumnsItem.Click += new System.EventHandler(this.OnEditActionClicked);
            //
            // FrmHr_Time_Work_V3_Month_All_EditList
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1421, 1033);
            //
            // FrmHr_Time_Work_V3_Month_All_EditList
            //
            this.Controls.Add(this.treeSplitter);
            this.Controls.Add(this.dataGrid);
            this.Name = "FrmHr_Time_Work_V3_Month_All_EditList";
            this.Text = "Bảng tổng hợp công theo tháng  (Mã nhân viên : [ -1] )";
            base.Controls.SetChildIndex(this.groupTop, 0);
            base.Controls.SetChildIndex(this.groupBox, 0);
            base.Controls.SetChildIndex(this.groupGrid, 0);
            base.Controls.SetChildIndex(this.dataGrid, 0);
            base.Controls.SetChildIndex(this.treeSplitter, 0);
            this.groupGrid.EndInit();
            this.groupGrid.ResumeLayout(false);
            this.groupBox.EndInit();
            this.groupTop.EndInit();
            this.groupTop.ResumeLayout(false);
            this.groupTop.PerformLayout();
            this.gridContextMenu.ResumeLayout(false);
            this.dataGrid.EndInit();
            this.ResumeLayout(false);
        }
    }
}
