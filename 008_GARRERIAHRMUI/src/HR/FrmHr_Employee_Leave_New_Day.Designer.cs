using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_Day: FrmDataEditList
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Leave_New_Day));
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topGroupBox = new GARRERIAGroupBox();
            this.columnGridTwo = new GARRERIADataGrid();
            this.detailGroupBox = new GARRERIAGroupBox();
            this.columnGridFour = new GARRERIADataGrid();
            this.dateEdit = new GARRERIADateCom();
            this.treeGroupBox = new GARRERIAGroupBox();
            this.auxiliaryGrid = new GARRERIADataGrid();
            this.dockPanelControl = new GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.detailSplitContainer = new System.Windows.Forms.SplitContainer();
            this.editButton = new GARRERIAButton();
            this.newButton = new GARRERIAButton();
            this.actionButton = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topGroupBox)).BeginInit();
            this.topGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnGridTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroupBox)).BeginInit();
            this.detailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.columnGridFour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGroupBox)).BeginInit();
            this.treeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auxiliaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.controlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).BeginInit();
            this.detailSplitContainer.Panel1.SuspendLayout();
            this.detailSplitContainer.Panel2.SuspendLayout();
            this.detailSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(2, 54);
            this.groupGrid.Size = new System.Drawing.Size(1314, 474);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(4, 201);
            this.groupBox.Size = new System.Drawing.Size(1310, 282);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1297, 32);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.actionButton);
            this.groupTop.Controls.Add(this.newButton);
            this.groupTop.Controls.Add(this.editButton);
            this.groupTop.Controls.Add(this.dateEdit);
            this.groupTop.Size = new System.Drawing.Size(1310, 50);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem});
            this.gridContextMenu.Name = "l_GARRERIAContextMenu";
            this.gridContextMenu.Size = new System.Drawing.Size(139, 26);
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuInsertRow.Image")));
            this.contextMenuItem.Name = "mnuInsertRow";
            this.contextMenuItem.Size = new System.Drawing.Size(138, 22);
            this.contextMenuItem.Tag = "contextEditForm";
            this.contextMenuItem.Text = "Insert Row";
            this.contextMenuItem.Click += new System.EventHandler(this.EditSelectedRows);
            // 
            // topGroupBox
            // 
            this.topGroupBox.Controls.Add(this.columnGridTwo);
            this.topGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topGroupBox.Location = new System.Drawing.Point(0, 0);
            this.topGroupBox.Name = "groupLeave";
            this.topGroupBox.Size = new System.Drawing.Size(1629, 125);
            this.topGroupBox.TabIndex = 101;
            this.topGroupBox.Text = "Leave";
            // 
            // columnGridTwo
            // 
            this.columnGridTwo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnGridTwo.Location = new System.Drawing.Point(2, 24);
            this.columnGridTwo.Name = "dataGridLeave";
            this.columnGridTwo.Size = new System.Drawing.Size(1625, 99);
            this.columnGridTwo.TabIndex = 0;
            // 
            // detailGroupBox
            // 
            this.detailGroupBox.Controls.Add(this.columnGridFour);
            this.detailGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGroupBox.Location = new System.Drawing.Point(0, 0);
            this.detailGroupBox.Name = "groupEmployee";
            this.detailGroupBox.Size = new System.Drawing.Size(1322, 200);
            this.detailGroupBox.TabIndex = 1250;
            this.detailGroupBox.Text = "Employee";
            // 
            // columnGridFour
            // 
            this.columnGridFour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.columnGridFour.Location = new System.Drawing.Point(2, 24);
            this.columnGridFour.Name = "dataGridEmployee";
            this.columnGridFour.Size = new System.Drawing.Size(1318, 174);
            this.columnGridFour.TabIndex = 0;
            // 
            // dateEdit
            // 
            this.dateEdit.BackColor = System.Drawing.Color.Transparent;
            this.dateEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dateEdit.HelpText = "";
            this.dateEdit.IsChanged = true;
            this.dateEdit.LabelLength = 100;
            this.dateEdit.LabelText = "Month";
            this.dateEdit.Location = new System.Drawing.Point(3, 5);
            this.dateEdit.Name = "dtMonth";
            this.dateEdit.Size = new System.Drawing.Size(403, 25);
            this.dateEdit.TabIndex = 1;
            this.dateEdit.Text = "Month";
            this.dateEdit.Validated += new System.EventHandler(this.OnDateChanged);
            // 
            // treeGroupBox
            // 
            this.treeGroupBox.Controls.Add(this.auxiliaryGrid);
            this.treeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGroupBox.Location = new System.Drawing.Point(0, 0);
            this.treeGroupBox.Name = "groupDetail";
            this.treeGroupBox.Size = new System.Drawing.Size(1629, 105);
            this.treeGroupBox.TabIndex = 1252;
            this.treeGroupBox.Text = "Detail";
            // 
            // auxiliaryGrid
            // 
            this.auxiliaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auxiliaryGrid.Location = new System.Drawing.Point(2, 24);
            this.auxiliaryGrid.Name = "dataGridDetail";
            this.auxiliaryGrid.Size = new System.Drawing.Size(1625, 79);
            this.auxiliaryGrid.TabIndex = 0;
            // 
            // dockPanelControl
            // 
            this.dockPanelControl.Form = this;
            this.dockPanelControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel});
            this.dockPanelControl.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.PictureBox",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip"});
            // 
            // dockPanel
            // 
            this.dockPanel.Controls.Add(this.controlContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel.FloatSize = new System.Drawing.Size(475, 200);
            this.dockPanel.ID = new System.Guid("c7fe825d-07e1-4e5f-90f3-f26db4ffc33d");
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Name = "dockPanel1";
            this.dockPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanel.Size = new System.Drawing.Size(200, 689);
            this.dockPanel.Text = "Task List";
            // 
            // controlContainer
            // 
            this.controlContainer.Controls.Add(this.mainSplitContainer);
            this.controlContainer.Location = new System.Drawing.Point(4, 23);
            this.controlContainer.Name = "dockPanel1_Container";
            this.controlContainer.Size = new System.Drawing.Size(193, 663);
            this.controlContainer.TabIndex = 0;
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "splitMain";
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.topGroupBox);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.detailSplitContainer);
            this.mainSplitContainer.Size = new System.Drawing.Size(193, 663);
            this.mainSplitContainer.SplitterDistance = 200;
            this.mainSplitContainer.TabIndex = 0;
            // 
            // detailSplitContainer
            // 
            this.detailSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.detailSplitContainer.Name = "splitLeaveAssign";
            this.detailSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // detailSplitContainer.Panel1
            // 
            this.detailSplitContainer.Panel1.Controls.Add(this.treeGroupBox);
            // 
            // detailSplitContainer.Panel2
            // 
            this.detailSplitContainer.Panel2.Controls.Add(this.detailGroupBox);
            this.detailSplitContainer.Size = new System.Drawing.Size(193, 459);
            this.detailSplitContainer.SplitterDistance = 125;
            this.detailSplitContainer.TabIndex = 1252;
            // 
            // editButton
            // 
            this.editButton.HelpText = "";
            this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.editButton.Location = new System.Drawing.Point(489, 16);
            this.editButton.Name = "btnAdd";
            this.editButton.Size = new System.Drawing.Size(115, 28);
            this.editButton.TabIndex = 1253;
            this.editButton.Text = "Add";
            this.editButton.ToolTip = "Add day to calculation";
            this.editButton.Click += new System.EventHandler(this.OnEditLeaveClick);
            // 
            // newButton
            // 
            this.newButton.HelpText = "";
            this.newButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMinus.Image")));
            this.newButton.Location = new System.Drawing.Point(618, 16);
            this.newButton.Name = "btnMinus";
            this.newButton.Size = new System.Drawing.Size(115, 28);
            this.newButton.TabIndex = 1254;
            this.newButton.Text = "Minus";
            this.newButton.ToolTip = "Minus day from calculation";
            this.newButton.Click += new System.EventHandler(this.OnAddLeaveClick);
            // 
            // actionButton
            // 
            this.actionButton.HelpText = "";
            this.actionButton.Image = ((System.Drawing.Image)(resources.GetObject("btnCalculate.Image")));
            this.actionButton.Location = new System.Drawing.Point(747, 16);
            this.actionButton.Name = "btnCalculate";
            this.actionButton.Size = new System.Drawing.Size(115, 28);
            this.actionButton.TabIndex = 1255;
            this.actionButton.ToolTip = "Calculate";
            this.actionButton.Click += new System.EventHandler(this.OnCycleTick);
            // 
            // FrmHr_Employee_Leave_New_Day
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1318, 737);
            this.Controls.Add(this.dockPanel);
            this.Name = "FrmHr_Employee_Leave_New_Day";
            this.Text = "Maintain Employee Leave Day";
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topGroupBox)).EndInit();
            this.topGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnGridTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailGroupBox)).EndInit();
            this.detailGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.columnGridFour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeGroupBox)).EndInit();
            this.treeGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.auxiliaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.controlContainer.ResumeLayout(false);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.detailSplitContainer.Panel1.ResumeLayout(false);
            this.detailSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitContainer)).EndInit();
            this.detailSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
