#pragma warning disable 1591

namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_New
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_New));
            this.calculator = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.actionButton8 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton7 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton6 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton4 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.actionButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calcMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recalcMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.footerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.okButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.searchButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.noteTextBox = new GARRERIA.Base.Controls.GARRERIATextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noteTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(6, 201);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(6);
            this.groupGrid.Size = new System.Drawing.Size(1308, 723);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.noteTextBox);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.okButton);
            this.groupBox.Controls.Add(this.cancelButton);
            this.groupBox.Controls.Add(this.actionButton5);
            this.groupBox.Controls.Add(this.calculator);
            this.groupBox.Controls.Add(this.actionButton4);
            this.groupBox.Controls.Add(this.actionButton1);
            this.groupBox.Controls.Add(this.actionButton6);
            this.groupBox.Controls.Add(this.actionButton8);
            this.groupBox.Controls.Add(this.actionButton3);
            this.groupBox.Controls.Add(this.actionButton2);
            this.groupBox.Controls.Add(this.searchButton);
            this.groupBox.Controls.Add(this.filterButton);
            this.groupBox.Controls.Add(this.actionButton7);
            this.groupBox.Controls.Add(this.deleteButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.None;
            this.groupBox.Location = new System.Drawing.Point(1420, 18);
            this.groupBox.Margin = new System.Windows.Forms.Padding(6);
            this.groupBox.Size = new System.Drawing.Size(200, 159);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(6);
            this.split.Size = new System.Drawing.Size(1396, 174);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(6);
            this.groupTop.Size = new System.Drawing.Size(1622, 186);
            // 
            // calculator
            // 
            this.calculator.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculator.ForeColor = System.Drawing.Color.Magenta;
            this.calculator.HelpText = "";
            this.calculator.IsChanged = false;
            this.calculator.LabelText = "";
            this.calculator.Location = new System.Drawing.Point(6, 77);
            this.calculator.Margin = new System.Windows.Forms.Padding(6);
            this.calculator.Name = "garreriaCalculatorCom1";
            this.calculator.Size = new System.Drawing.Size(200, 64);
            this.calculator.TabIndex = 19;
            this.calculator.Text = "";
            // 
            // actionButton8
            // 
            this.actionButton8.HelpText = "";
            this.actionButton8.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("PrintBtn.ImageOptions.Image")));
            this.actionButton8.Location = new System.Drawing.Point(6, 45);
            this.actionButton8.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton8.Name = "PrintBtn";
            this.actionButton8.Size = new System.Drawing.Size(200, 28);
            this.actionButton8.TabIndex = 1;
            this.actionButton8.Text = "Extract File";
            this.actionButton8.ToolTip = "Export Yearly Tax Form";
            this.actionButton8.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // actionButton7
            // 
            this.actionButton7.HelpText = "";
            this.actionButton7.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(412325))));
            this.actionButton7.Location = new System.Drawing.Point(5, 13);
            this.actionButton7.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton7.Name = "saveBtn";
            this.actionButton7.Size = new System.Drawing.Size(200, 28);
            this.actionButton7.TabIndex = 0;
            this.actionButton7.Text = "Process Hourly Wage";
            this.actionButton7.ToolTip = "Calculate Hourly Wage";
            this.actionButton7.Click += new System.EventHandler(this.OnCalcSalaryClick);
            // 
            // filterButton
            // 
            this.filterButton.HelpText = "";
            this.filterButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSendWorkDay.ImageOptions.Image")));
            this.filterButton.Location = new System.Drawing.Point(1510, 44);
            this.filterButton.Margin = new System.Windows.Forms.Padding(6);
            this.filterButton.Name = "btnSendWorkDay";
            this.filterButton.Size = new System.Drawing.Size(200, 28);
            this.filterButton.TabIndex = 20;
            this.filterButton.ToolTip = "SEND WORKDAY INFO";
            this.filterButton.Visible = false;
            this.filterButton.Click += new System.EventHandler(this.OnFilterButtonClick);
            // 
            // actionButton6
            // 
            this.actionButton6.HelpText = "";
            this.actionButton6.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGetConstName.ImageOptions.Image")));
            this.actionButton6.Location = new System.Drawing.Point(1510, 78);
            this.actionButton6.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton6.Name = "btnGetConstName";
            this.actionButton6.Size = new System.Drawing.Size(200, 28);
            this.actionButton6.TabIndex = 21;
            this.actionButton6.Text = global::Resources.StringTable.Get(389056);
            this.actionButton6.ToolTip = "Get Current Const Name For Each Item";
            this.actionButton6.Visible = false;
            this.actionButton6.Click += new System.EventHandler(this.ReduceTaxClick);
            // 
            // actionButton5
            // 
            this.actionButton5.HelpText = "";
            this.actionButton5.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.ImageOptions.Image")));
            this.actionButton5.Location = new System.Drawing.Point(6, 147);
            this.actionButton5.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton5.Name = "garreriaButton1";
            this.actionButton5.Size = new System.Drawing.Size(200, 28);
            this.actionButton5.TabIndex = 22;
            this.actionButton5.Text = "Salary History";
            this.actionButton5.ToolTip = "View Salary History";
            this.actionButton5.Visible = false;
            this.actionButton5.Click += new System.EventHandler(this.ShowWorkingDaysClick);
            // 
            // actionButton4
            // 
            this.actionButton4.HelpText = "";
            this.actionButton4.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSendSalary.ImageOptions.Image")));
            this.actionButton4.Location = new System.Drawing.Point(6, 110);
            this.actionButton4.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton4.Name = "btnSendSalary";
            this.actionButton4.Size = new System.Drawing.Size(200, 28);
            this.actionButton4.TabIndex = 23;
            this.actionButton4.Text = global::Resources.StringTable.Get(389414);
            this.actionButton4.ToolTip = "Dsiplay Sending Salary History";
            this.actionButton4.Click += new System.EventHandler(this.OnGetTimeSheetClick);
            // 
            // actionButton3
            // 
            this.actionButton3.HelpText = "";
            this.actionButton3.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSendBonus.ImageOptions.Image")));
            this.actionButton3.Location = new System.Drawing.Point(214, 107);
            this.actionButton3.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton3.Name = "btnSendBonus";
            this.actionButton3.Size = new System.Drawing.Size(200, 28);
            this.actionButton3.TabIndex = 24;
            this.actionButton3.ToolTip = "Send Holiday 10,15,20% _ DISPLAY STATUS()";
            this.actionButton3.Click += new System.EventHandler(this.OpenConfigEditor);
            // 
            // deleteButton
            // 
            this.deleteButton.HelpText = "";
            this.deleteButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSalaryConfig.ImageOptions.Image")));
            this.deleteButton.Location = new System.Drawing.Point(1510, 108);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(6);
            this.deleteButton.Name = "btnSalaryConfig";
            this.deleteButton.Size = new System.Drawing.Size(200, 28);
            this.deleteButton.TabIndex = 25;
            this.deleteButton.ToolTip = "CONFIGARATION";
            this.deleteButton.Click += new System.EventHandler(this.PrintSalaryClick);
            // 
            // actionButton2
            // 
            this.actionButton2.HelpText = "";
            this.actionButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.ImageOptions.Image")));
            this.actionButton2.Location = new System.Drawing.Point(214, 11);
            this.actionButton2.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton2.Name = "garreriaButton2";
            this.actionButton2.Size = new System.Drawing.Size(200, 28);
            this.actionButton2.TabIndex = 28;
            this.actionButton2.Text = global::Resources.StringTable.Get(57213);
            this.actionButton2.ToolTip = "Send Salary To Third Party";
            this.actionButton2.Click += new System.EventHandler(this.OnLockSalaryClick);
            // 
            // actionButton1
            // 
            this.actionButton1.HelpText = "";
            this.actionButton1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancleStepLevel.ImageOptions.Image")));
            this.actionButton1.Location = new System.Drawing.Point(214, 77);
            this.actionButton1.Margin = new System.Windows.Forms.Padding(6);
            this.actionButton1.Name = "btnCancleStepLevel";
            this.actionButton1.Size = new System.Drawing.Size(200, 28);
            this.actionButton1.TabIndex = 30;
            this.actionButton1.Text = global::Resources.StringTable.Get(305277);
            this.actionButton1.ToolTip = "Cancle Salary New";
            this.actionButton1.Click += new System.EventHandler(this.OnSaveSalaryClick);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importMenuItem,
            this.pasteMenuItem,
            this.selectAllMenuItem,
            this.clearMenuItem,
            this.closeMenuSeparator,
            this.closeMenuItem,
            this.calcMenuItem,
            this.recalcMenuItem,
            this.copyMenuItem,
            this.addMenuSeparator,
            this.deleteMenuItem,
            this.addMenuItem,
            this.editMenuItem,
            this.editMenuSeparator,
            this.resetMenuItem,
            this.printMenuItem,
            this.refreshMenuItem,
            this.columnsMenuItem,
            this.sortMenuItem,
            this.exportMenuItem,
            this.refreshMenuSeparator,
            this.filterMenuItem,
            this.viewMenuSeparator,
            this.viewMenuItem,
            this.groupMenuItem,
            this.footerMenuItem,
            this.previewMenuItem,
            this.layoutMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(289, 294);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390065))));
            this.importMenuItem.Name = "ztu062ToolStripMenuItem";
            this.importMenuItem.Size = new System.Drawing.Size(288, 26);
            this.importMenuItem.Text = "Promoted To ZTU0062";
            this.importMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390183))));
            this.pasteMenuItem.Name = "ztu063ToolStripMenuItem";
            this.pasteMenuItem.Size = new System.Drawing.Size(288, 26);
            this.pasteMenuItem.Text = "Promoted to ZTU063";
            this.pasteMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390299))));
            this.selectAllMenuItem.Name = "ToStep41ToolStripMenuItem1";
            this.selectAllMenuItem.Size = new System.Drawing.Size(288, 26);
            this.selectAllMenuItem.Text = "Promoted to STEP 1-Detail";
            this.selectAllMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // clearMenuItem
            // 
            this.clearMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390403))));
            this.clearMenuItem.Name = "ToStepToolStripMenuItem1";
            this.clearMenuItem.Size = new System.Drawing.Size(288, 26);
            this.clearMenuItem.Text = "Keep Step Level";
            this.clearMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // closeMenuSeparator
            // 
            this.closeMenuSeparator.Name = "toolStripSeparator5";
            this.closeMenuSeparator.Size = new System.Drawing.Size(285, 6);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390632))));
            this.closeMenuItem.Name = "ToStep41ToolStripMenuItem";
            this.closeMenuItem.Size = new System.Drawing.Size(288, 26);
            this.closeMenuItem.Text = "Promoted To Step 4.1 -Detail";
            this.closeMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // calcMenuItem
            // 
            this.calcMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390720))));
            this.calcMenuItem.Name = "ToStepToolStripMenuItem";
            this.calcMenuItem.Size = new System.Drawing.Size(288, 26);
            this.calcMenuItem.Text = "Promoted To Step 4.1 -Class";
            this.calcMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // recalcMenuItem
            // 
            this.recalcMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390806))));
            this.recalcMenuItem.Name = "ToStepToolStripMenuItem5";
            this.recalcMenuItem.Size = new System.Drawing.Size(288, 26);
            this.recalcMenuItem.Text = "Promoted To Step 4.2 -Detail";
            this.recalcMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390884))));
            this.copyMenuItem.Name = "ToStepToolStripMenuItem2";
            this.copyMenuItem.Size = new System.Drawing.Size(288, 26);
            this.copyMenuItem.Text = "Promoted To Step 4.2 -Class";
            this.copyMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // addMenuSeparator
            // 
            this.addMenuSeparator.Name = global::Resources.StringTable.Get(27105);
            this.addMenuSeparator.Size = new System.Drawing.Size(285, 6);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(390956))));
            this.deleteMenuItem.Name = global::Resources.StringTable.Get(384893);
            this.deleteMenuItem.Size = new System.Drawing.Size(288, 26);
            this.deleteMenuItem.Text = global::Resources.StringTable.Get(391017);
            this.deleteMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // addMenuItem
            // 
            this.addMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(391084))));
            this.addMenuItem.Name = global::Resources.StringTable.Get(384793);
            this.addMenuItem.Size = new System.Drawing.Size(288, 26);
            this.addMenuItem.Text = global::Resources.StringTable.Get(391147);
            this.addMenuItem.Visible = false;
            this.addMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(391196))));
            this.editMenuItem.Name = global::Resources.StringTable.Get(385077);
            this.editMenuItem.Size = new System.Drawing.Size(288, 26);
            this.editMenuItem.Text = global::Resources.StringTable.Get(391241);
            this.editMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // editMenuSeparator
            // 
            this.editMenuSeparator.Name = global::Resources.StringTable.Get(27244);
            this.editMenuSeparator.Size = new System.Drawing.Size(285, 6);
            // 
            // resetMenuItem
            // 
            this.resetMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(427251))));
            this.resetMenuItem.Name = global::Resources.StringTable.Get(425306);
            this.resetMenuItem.Size = new System.Drawing.Size(288, 26);
            this.resetMenuItem.Text = global::Resources.StringTable.Get(427326);
            this.resetMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(391372))));
            this.printMenuItem.Name = global::Resources.StringTable.Get(385214);
            this.printMenuItem.Size = new System.Drawing.Size(288, 26);
            this.printMenuItem.Text = global::Resources.StringTable.Get(391441);
            this.printMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Checked = true;
            this.refreshMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.refreshMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(391484))));
            this.refreshMenuItem.Name = global::Resources.StringTable.Get(385034);
            this.refreshMenuItem.Size = new System.Drawing.Size(288, 26);
            this.refreshMenuItem.Text = global::Resources.StringTable.Get(2411);
            this.refreshMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // columnsMenuItem
            // 
            this.columnsMenuItem.Checked = true;
            this.columnsMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.columnsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(427389))));
            this.columnsMenuItem.Name = global::Resources.StringTable.Get(425279);
            this.columnsMenuItem.Size = new System.Drawing.Size(288, 26);
            this.columnsMenuItem.Text = global::Resources.StringTable.Get(427428);
            this.columnsMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // sortMenuItem
            // 
            this.sortMenuItem.Checked = true;
            this.sortMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sortMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(427483))));
            this.sortMenuItem.Name = global::Resources.StringTable.Get(425475);
            this.sortMenuItem.Size = new System.Drawing.Size(288, 26);
            this.sortMenuItem.Text = global::Resources.StringTable.Get(427524);
            this.sortMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(290726))));
            this.exportMenuItem.Name = global::Resources.StringTable.Get(289471);
            this.exportMenuItem.Size = new System.Drawing.Size(288, 26);
            this.exportMenuItem.Text = global::Resources.StringTable.Get(298158);
            this.exportMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // refreshMenuSeparator
            // 
            this.refreshMenuSeparator.Name = global::Resources.StringTable.Get(201203);
            this.refreshMenuSeparator.Size = new System.Drawing.Size(285, 6);
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.Name = global::Resources.StringTable.Get(385110);
            this.filterMenuItem.Size = new System.Drawing.Size(288, 26);
            this.filterMenuItem.Text = global::Resources.StringTable.Get(391539);
            this.filterMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // viewMenuSeparator
            // 
            this.viewMenuSeparator.Name = global::Resources.StringTable.Get(27393);
            this.viewMenuSeparator.Size = new System.Drawing.Size(285, 6);
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Name = global::Resources.StringTable.Get(425189);
            this.viewMenuItem.Size = new System.Drawing.Size(288, 26);
            this.viewMenuItem.Text = global::Resources.StringTable.Get(427571);
            this.viewMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // groupMenuItem
            // 
            this.groupMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(427600))));
            this.groupMenuItem.Name = global::Resources.StringTable.Get(425369);
            this.groupMenuItem.Size = new System.Drawing.Size(288, 26);
            this.groupMenuItem.Text = global::Resources.StringTable.Get(427665);
            this.groupMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // footerMenuItem
            // 
            this.footerMenuItem.Name = global::Resources.StringTable.Get(425228);
            this.footerMenuItem.Size = new System.Drawing.Size(288, 26);
            this.footerMenuItem.Text = global::Resources.StringTable.Get(427716);
            this.footerMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // previewMenuItem
            // 
            this.previewMenuItem.Name = global::Resources.StringTable.Get(425504);
            this.previewMenuItem.Size = new System.Drawing.Size(288, 26);
            this.previewMenuItem.Text = global::Resources.StringTable.Get(427773);
            this.previewMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // layoutMenuItem
            // 
            this.layoutMenuItem.Name = global::Resources.StringTable.Get(425422);
            this.layoutMenuItem.Size = new System.Drawing.Size(288, 26);
            this.layoutMenuItem.Text = global::Resources.StringTable.Get(427832);
            this.layoutMenuItem.Click += new System.EventHandler(this.OnGridMenuItemClick);
            // 
            // cancelButton
            // 
            this.cancelButton.HelpText = "";
            this.cancelButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportWorkDay.ImageOptions.Image")));
            this.cancelButton.Location = new System.Drawing.Point(1510, 144);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(6);
            this.cancelButton.Name = "btnExportWorkDay";
            this.cancelButton.Size = new System.Drawing.Size(200, 28);
            this.cancelButton.TabIndex = 31;
            this.cancelButton.ToolTip = "Export To Excel";
            this.cancelButton.Click += new System.EventHandler(this.OnEmptyAction);
            // 
            // okButton
            // 
            this.okButton.HelpText = "";
            this.okButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUnLock.ImageOptions.Image")));
            this.okButton.Location = new System.Drawing.Point(1510, 10);
            this.okButton.Margin = new System.Windows.Forms.Padding(6);
            this.okButton.Name = "btnUnLock";
            this.okButton.Size = new System.Drawing.Size(200, 28);
            this.okButton.TabIndex = 32;
            this.okButton.ToolTip = "Update Locked";
            this.okButton.Click += new System.EventHandler(this.OnWarningClick);
            // 
            // searchButton
            // 
            this.searchButton.HelpText = "";
            this.searchButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(global::Resources.StringTable.Get(428001))));
            this.searchButton.Location = new System.Drawing.Point(global::Resources.IntConstants.ReadInt(158164), global::Resources.IntConstants.ReadInt(158168));
            this.searchButton.Margin = new System.Windows.Forms.Padding(6);
            this.searchButton.Name = global::Resources.StringTable.Get(428082);
            this.searchButton.Size = new System.Drawing.Size(200, 28);
            this.searchButton.TabIndex = global::Resources.IntConstants.ReadInt(158184);
            this.searchButton.ToolTip = global::Resources.StringTable.Get(428125);
            this.searchButton.Visible = false;
            this.searchButton.Click += new System.EventHandler(this.ValidateAndNotify);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 80;
            this.periodCombo.LabelText = "";
            this.periodCombo.Location = new System.Drawing.Point(6, 11);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(6);
            this.periodCombo.Name = "cmbMonth";
            this.periodCombo.Size = new System.Drawing.Size(200, 32);
            this.periodCombo.TabIndex = 33;
            this.periodCombo.Text = "";
            // 
            // noteTextBox
            // 
            this.noteTextBox.EditValue = "";
            this.noteTextBox.EnterMoveNextControl = false;
            this.noteTextBox.HelpText = "";
            this.noteTextBox.Location = new System.Drawing.Point(214, 45);
            this.noteTextBox.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.noteTextBox.Name = "garreriaTextBox1";
            this.noteTextBox.Properties.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
            this.noteTextBox.Properties.Appearance.Options.UseForeColor = true;
            this.noteTextBox.Size = new System.Drawing.Size(200, 28);
            this.noteTextBox.TabIndex = 34;
            // 
            // FrmPr_Employee_Salary_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1622, 929);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FrmPr_Employee_Salary_New";
            this.Text = "FrmPr_Employee_Salary_New";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.noteTextBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
