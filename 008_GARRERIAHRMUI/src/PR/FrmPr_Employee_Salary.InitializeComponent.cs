/*
 * Builds the salary form's toolbar and context menu, and routes every menu item to mnu_Click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {

        /// <summary>
        /// Layout stays suspended until the end, so all property changes apply in one pass.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary));
            this.calculator = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.toolButtonTwo = new GARRERIA.Base.Controls.GARRERIAButton();
            this.copyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.deleteButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.saveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.totalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.averageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.employeeDetailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.okButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.helpButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.previousButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.nextButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 130);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1752, 322);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.nextButton);
            this.groupBox.Controls.Add(this.previousButton);
            this.groupBox.Controls.Add(this.helpButton);
            this.groupBox.Controls.Add(this.okButton);
            this.groupBox.Controls.Add(this.cancelButton);
            this.groupBox.Controls.Add(this.employeeCombo);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.printButton);
            this.groupBox.Controls.Add(this.calculator);
            this.groupBox.Controls.Add(this.toolButtonTwo);
            this.groupBox.Controls.Add(this.refreshButton);
            this.groupBox.Controls.Add(this.exportButton);
            this.groupBox.Controls.Add(this.closeButton);
            this.groupBox.Controls.Add(this.copyButton);
            this.groupBox.Controls.Add(this.saveButton);
            this.groupBox.Controls.Add(this.filterButton);
            this.groupBox.Controls.Add(this.filterButton2);
            this.groupBox.Controls.Add(this.deleteButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 58);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1752, 72);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1752, 0);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupTop.Size = new System.Drawing.Size(1752, 58);
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.OnToolTipGetActiveObjectInfo);
            // 
            // calculator
            // 
            this.calculator.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculator.ForeColor = System.Drawing.Color.Magenta;
            this.calculator.HelpText = "Năm";
            this.calculator.IsChanged = false;
            this.calculator.LabelText = "Năm";
            this.calculator.Location = new System.Drawing.Point(5, 13);
            this.calculator.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.calculator.Name = "ctlYear";
            this.calculator.Size = new System.Drawing.Size(137, 24);
            this.calculator.TabIndex = 0;
            this.calculator.Text = "Năm";
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpDailyWork.Image")));
            this.closeButton.Location = new System.Drawing.Point(10, 38);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "btnImpDailyWork";
            this.closeButton.Size = new System.Drawing.Size(131, 32);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "FrmPR_Timekeeping";
            this.closeButton.ToolTip = "FrmPR_Timekeeping";
            this.closeButton.Click += new System.EventHandler(this.RecalculateSalary);
            // 
            // filterButton2
            // 
            this.filterButton2.HelpText = "";
            this.filterButton2.Image = ((System.Drawing.Image)(resources.GetObject("btnImpMonthlywork.Image")));
            this.filterButton2.Location = new System.Drawing.Point(149, 38);
            this.filterButton2.Margin = new System.Windows.Forms.Padding(4);
            this.filterButton2.Name = "btnImpMonthlywork";
            this.filterButton2.Size = new System.Drawing.Size(144, 32);
            this.filterButton2.TabIndex = 3;
            this.filterButton2.Text = "FrmPR_Timekeeping";
            this.filterButton2.ToolTip = "FrmPR_Timekeeping";
            this.filterButton2.Click += new System.EventHandler(this.RecalculateSalaries);
            // 
            // filterButton
            // 
            this.filterButton.HelpText = "";
            this.filterButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpSummary.Image")));
            this.filterButton.Location = new System.Drawing.Point(10, 38);
            this.filterButton.Margin = new System.Windows.Forms.Padding(4);
            this.filterButton.Name = "btnImpSummary";
            this.filterButton.Size = new System.Drawing.Size(131, 32);
            this.filterButton.TabIndex = 2;
            this.filterButton.ToolTip = "FrmPr_Summary_Timekeeping";
            this.filterButton.Visible = false;
            this.filterButton.Click += new System.EventHandler(this.ToggleFilter);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpPI.Image")));
            this.exportButton.Location = new System.Drawing.Point(300, 38);
            this.exportButton.Margin = new System.Windows.Forms.Padding(4);
            this.exportButton.Name = "btnImpPI";
            this.exportButton.Size = new System.Drawing.Size(131, 32);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "FrmPR_ImportListOfPIAllocation";
            this.exportButton.ToolTip = "FrmPR_ImportListOfPIAllocation";
            this.exportButton.Visible = false;
            this.exportButton.Click += new System.EventHandler(this.EditReduceTax);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpOT.Image")));
            this.printButton.Location = new System.Drawing.Point(439, 38);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "btnImpOT";
            this.printButton.Size = new System.Drawing.Size(131, 32);
            this.printButton.TabIndex = 4;
            this.printButton.Text = "FrmPR_ImportOTList";
            this.printButton.ToolTip = "FrmPR_ImportOTList";
            this.printButton.Visible = false;
            this.printButton.Click += new System.EventHandler(this.EditWorkingDays);
            // 
            // toolButtonTwo
            // 
            this.toolButtonTwo.HelpText = "";
            this.toolButtonTwo.Image = ((System.Drawing.Image)(resources.GetObject("btnImpParam.Image")));
            this.toolButtonTwo.Location = new System.Drawing.Point(578, 38);
            this.toolButtonTwo.Margin = new System.Windows.Forms.Padding(4);
            this.toolButtonTwo.Name = "btnImpParam";
            this.toolButtonTwo.Size = new System.Drawing.Size(131, 32);
            this.toolButtonTwo.TabIndex = 5;
            this.toolButtonTwo.Text = "FrmPR_ImportParam";
            this.toolButtonTwo.ToolTip = "FrmPR_ImportParam";
            this.toolButtonTwo.Click += new System.EventHandler(this.CalculateTimeSheet);
            // 
            // copyButton
            // 
            this.copyButton.HelpText = "";
            this.copyButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpRule.Image")));
            this.copyButton.Location = new System.Drawing.Point(717, 38);
            this.copyButton.Margin = new System.Windows.Forms.Padding(4);
            this.copyButton.Name = "btnImpRule";
            this.copyButton.Size = new System.Drawing.Size(131, 32);
            this.copyButton.TabIndex = 6;
            this.copyButton.ToolTip = "FrmPR_EmployeeRuleCalculation";
            this.copyButton.Click += new System.EventHandler(this.EditConfig);
            // 
            // deleteButton
            // 
            this.deleteButton.HelpText = "";
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpTax.Image")));
            this.deleteButton.Location = new System.Drawing.Point(855, 38);
            this.deleteButton.Margin = new System.Windows.Forms.Padding(4);
            this.deleteButton.Name = "btnImpTax";
            this.deleteButton.Size = new System.Drawing.Size(131, 32);
            this.deleteButton.TabIndex = 6;
            this.deleteButton.ToolTip = "FrmPR_ImportTax";
            this.deleteButton.Click += new System.EventHandler(this.PrintSalary);
            // 
            // saveButton
            // 
            this.saveButton.HelpText = "";
            this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpAdvances.Image")));
            this.saveButton.Location = new System.Drawing.Point(1372, 38);
            this.saveButton.Margin = new System.Windows.Forms.Padding(4);
            this.saveButton.Name = "btnImpAdvances";
            this.saveButton.Size = new System.Drawing.Size(131, 32);
            this.saveButton.TabIndex = 6;
            this.saveButton.Text = "FrmPR_ImpAdvances";
            this.saveButton.ToolTip = "FrmPR_ImpAdvances";
            this.saveButton.Click += new System.EventHandler(this.LockSalaryAndTransfer);
            // 
            // refreshButton
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnImpLoans.Image")));
            this.refreshButton.Location = new System.Drawing.Point(1511, 38);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(4);
            this.refreshButton.Name = "btnImpLoans";
            this.refreshButton.Size = new System.Drawing.Size(131, 32);
            this.refreshButton.TabIndex = 6;
            this.refreshButton.Text = "FrmPR_ImportLoans";
            this.refreshButton.ToolTip = "FrmPR_ImportLoans";
            this.refreshButton.Click += new System.EventHandler(this.CalculateSalary);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 4;
            this.periodCombo.LabelText = "Tháng";
            this.periodCombo.Location = new System.Drawing.Point(151, 12);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.periodCombo.Name = "ctlMonth";
            this.periodCombo.Size = new System.Drawing.Size(136, 26);
            this.periodCombo.TabIndex = 1;
            this.periodCombo.Text = "Tháng";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.PeriodComboChanged);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printMenuItem,
            this.totalMenuItem,
            this.averageMenuItem,
            this.employeeMenuItem,
            this.helpMenuItem,
            this.menuSeparator3,
            this.filterMenuItem,
            this.calculatorMenuItem,
            this.calculateMenuItem,
            this.summaryMenuItem,
            this.deleteMenuItem,
            this.copyMenuItem,
            this.saveMenuItem,
            this.lastMenuItem,
            this.menuSeparator1,
            this.refreshMenuItem,
            this.importMenuItem,
            this.configMenuItem,
            this.menuSeparator2,
            this.employeeDetailMenuItem});
            this.gridContextMenu.Name = "mnuImport";
            this.gridContextMenu.Size = new System.Drawing.Size(281, 368);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuAllData.Image")));
            this.printMenuItem.Name = "mnuAllData";
            this.printMenuItem.Size = new System.Drawing.Size(280, 30);
            this.printMenuItem.Text = "GARRERIA_All_Data";
            this.printMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // totalMenuItem
            // 
            this.totalMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuDailyWork.Image")));
            this.totalMenuItem.Name = "mnuDailyWork";
            this.totalMenuItem.Size = new System.Drawing.Size(280, 30);
            this.totalMenuItem.Text = "FrmPR_Timekeeping";
            this.totalMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // averageMenuItem
            // 
            this.averageMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuMonthlyWork.Image")));
            this.averageMenuItem.Name = "mnuMonthlyWork";
            this.averageMenuItem.Size = new System.Drawing.Size(280, 30);
            this.averageMenuItem.Text = "FrmPR_ImportMonthlyTimekeeping";
            this.averageMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // employeeMenuItem
            // 
            this.employeeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuSummary.Image")));
            this.employeeMenuItem.Name = "mnuSummary";
            this.employeeMenuItem.Size = new System.Drawing.Size(280, 30);
            this.employeeMenuItem.Text = "FrmPr_Summary_Timekeeping";
            this.employeeMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuPI.Image")));
            this.helpMenuItem.Name = "mnuPI";
            this.helpMenuItem.Size = new System.Drawing.Size(280, 30);
            this.helpMenuItem.Text = "FrmPR_ImportListOfPIAllocation";
            this.helpMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // menuSeparator3
            // 
            this.menuSeparator3.Name = "mnuAllowanceDeduction";
            this.menuSeparator3.Size = new System.Drawing.Size(277, 6);
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuOT.Image")));
            this.filterMenuItem.Name = "mnuOT";
            this.filterMenuItem.Size = new System.Drawing.Size(280, 30);
            this.filterMenuItem.Text = "FrmPR_ImportOTList";
            this.filterMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // calculatorMenuItem
            // 
            this.calculatorMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuAdvance.Image")));
            this.calculatorMenuItem.Name = "mnuAdvance";
            this.calculatorMenuItem.Size = new System.Drawing.Size(280, 30);
            this.calculatorMenuItem.Text = "FrmPR_ImpAdvance";
            this.calculatorMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // calculateMenuItem
            // 
            this.calculateMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuLoans.Image")));
            this.calculateMenuItem.Name = "mnuLoans";
            this.calculateMenuItem.Size = new System.Drawing.Size(280, 30);
            this.calculateMenuItem.Text = "FrmPR_ImportLoans";
            this.calculateMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // summaryMenuItem
            // 
            this.summaryMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuTax.Image")));
            this.summaryMenuItem.Name = "mnuTax";
            this.summaryMenuItem.Size = new System.Drawing.Size(280, 30);
            this.summaryMenuItem.Text = "FrmPR_ImportTax";
            this.summaryMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuRuleCalculation.Image")));
            this.deleteMenuItem.Name = "mnuRuleCalculation";
            this.deleteMenuItem.Size = new System.Drawing.Size(280, 30);
            this.deleteMenuItem.Text = "FrmPR_EmployeeRuleCalculation";
            this.deleteMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuTool.Image")));
            this.copyMenuItem.Name = "mnuTool";
            this.copyMenuItem.Size = new System.Drawing.Size(280, 30);
            this.copyMenuItem.Text = "FrmPR_ImportTool";
            this.copyMenuItem.Visible = false;
            this.copyMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuParam.Image")));
            this.saveMenuItem.Name = "mnuParam";
            this.saveMenuItem.Size = new System.Drawing.Size(280, 30);
            this.saveMenuItem.Text = "FrmPR_Import_Param_Config";
            this.saveMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // lastMenuItem
            // 
            this.lastMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lastMenuItem.Image")));
            this.lastMenuItem.Name = "lastMenuItem";
            this.lastMenuItem.Size = new System.Drawing.Size(280, 30);
            this.lastMenuItem.Text = "lastMenuItem";
            this.lastMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // menuSeparator1
            // 
            this.menuSeparator1.Name = "mnuValidation";
            this.menuSeparator1.Size = new System.Drawing.Size(277, 6);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mnuCalculation.Image")));
            this.refreshMenuItem.Name = "mnuCalculation";
            this.refreshMenuItem.Size = new System.Drawing.Size(280, 30);
            this.refreshMenuItem.Text = "FrmPR_Import_Param_Config";
            this.refreshMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("importMenuItem.Image")));
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Size = new System.Drawing.Size(280, 30);
            this.importMenuItem.Text = "importMenuItem";
            this.importMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // configMenuItem
            // 
            this.configMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("configMenuItem.Image")));
            this.configMenuItem.Name = "configMenuItem";
            this.configMenuItem.Size = new System.Drawing.Size(280, 30);
            this.configMenuItem.Text = "configMenuItem";
            this.configMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // menuSeparator2
            // 
            this.menuSeparator2.Name = "menuSeparator2";
            this.menuSeparator2.Size = new System.Drawing.Size(277, 6);
            // 
            // employeeDetailMenuItem
            // 
            this.employeeDetailMenuItem.Name = "employeeDetailMenuItem";
            this.employeeDetailMenuItem.Size = new System.Drawing.Size(280, 30);
            this.employeeDetailMenuItem.Text = "employeeDetailMenuItem";
            this.employeeDetailMenuItem.Click += new System.EventHandler(this.mnu_Click);
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeCombo.HelpText = "";
            this.employeeCombo.IsChanged = false;
            this.employeeCombo.LabelLength = 4;
            this.employeeCombo.LabelText = "Loại";
            this.employeeCombo.Location = new System.Drawing.Point(293, 12);
            this.employeeCombo.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.employeeCombo.Name = "btnImpEmpType";
            this.employeeCombo.Size = new System.Drawing.Size(275, 26);
            this.employeeCombo.TabIndex = 33;
            this.employeeCombo.Text = "Loại";
            this.toolTipController.SetTitle(this.employeeCombo, "Loại");
            this.toolTipController.SetToolTip(this.employeeCombo, "Loại");
            // 
            // cancelButton
            // 
            this.cancelButton.HelpText = "";
            this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("btnAdvancePayroll.Image")));
            this.cancelButton.Location = new System.Drawing.Point(1232, 38);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "btnAdvancePayroll";
            this.cancelButton.Size = new System.Drawing.Size(131, 32);
            this.cancelButton.TabIndex = 34;
            this.cancelButton.ToolTip = "FrmPR_ImportAdvancePayroll";
            this.cancelButton.Click += new System.EventHandler(this.OnLoaded);
            // 
            // okButton
            // 
            this.okButton.HelpText = "";
            this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("btnBackToSalaryallocation.Image")));
            this.okButton.Location = new System.Drawing.Point(1091, 38);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "btnBackToSalaryallocation";
            this.okButton.Size = new System.Drawing.Size(131, 32);
            this.okButton.TabIndex = 35;
            this.okButton.ToolTip = "FrmPR_RecoverStatusPaid";
            this.okButton.Click += new System.EventHandler(this.ShowSalaryWarning);
            // 
            // helpButton
            // 
            this.helpButton.HelpText = "";
            this.helpButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSalaryAllocation.Image")));
            this.helpButton.Location = new System.Drawing.Point(950, 38);
            this.helpButton.Margin = new System.Windows.Forms.Padding(4);
            this.helpButton.Name = "btnSalaryAllocation";
            this.helpButton.Size = new System.Drawing.Size(131, 32);
            this.helpButton.TabIndex = 36;
            this.helpButton.ToolTip = "FrmPR_ImportBioSalaryAllocation";
            this.helpButton.Visible = false;
            this.helpButton.Click += new System.EventHandler(this.GenerateSalaryData);
            // 
            // previousButton
            // 
            this.previousButton.HelpText = "";
            this.previousButton.Image = ((System.Drawing.Image)(resources.GetObject("btnParamTax.Image")));
            this.previousButton.Location = new System.Drawing.Point(1660, 38);
            this.previousButton.Margin = new System.Windows.Forms.Padding(4);
            this.previousButton.Name = "btnParamTax";
            this.previousButton.Size = new System.Drawing.Size(131, 32);
            this.previousButton.TabIndex = 6;
            this.previousButton.ToolTip = "FrmPR_ApPARAM_PER_EMP_RULE_TAX";
            this.previousButton.Visible = false;
            this.previousButton.Click += new System.EventHandler(this.SendSalaryMail);
            // 
            // nextButton
            // 
            this.nextButton.HelpText = "";
            this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject("nextButton.Image")));
            this.nextButton.Location = new System.Drawing.Point(1799, 38);
            this.nextButton.Margin = new System.Windows.Forms.Padding(4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(131, 32);
            this.nextButton.TabIndex = 37;
            this.nextButton.ToolTip = "nextButton";
            this.nextButton.Visible = false;
            this.nextButton.Click += new System.EventHandler(this.AttachJobFile);
            // 
            // FrmPr_Employee_Salary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1752, 504);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmPr_Employee_Salary";
            this.Text = "FrmPr_Employee_Salary";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
