/*
 * Creates, sizes and positions the form's controls, and wires each control's event to a handler
 * method of the class. A calculator field, two combo boxes and a row of buttons go into the
 * inherited groupBox panel, and a context menu lists report entries. Button Click events, menu
 * item Click events and the period combo's ComboChange event go to those handlers. The form's
 * behaviour lives in the handlers; this code only builds the layout.
 */
using GARRERIA.Base.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GARRERIA.HRMBusiness.PR.Payroll.Employee_Salary;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Excel;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using GARRERIA.HRMBusiness.PR.Payroll.TakeLeave_Weekend;
using GARRERIA.HRMBusiness.PR.Payroll.Monthly_Processing;
using GARRERIA.Base.Properties;
using DevExpress.Utils.Drawing;
using GARRERIA.HRMReport.ReportPreview;
using DevExpress.Data.SqlGenerator;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
    {
        /// <summary>
        /// The inherited groupGrid, groupBox and groupTop get BeginInit and SuspendLayout before
        /// their properties are set, and are resumed only at the end, so layout runs once after
        /// every control is added. Each SetChildIndex call moves its control to index 0, so the
        /// final order is groupGrid 0, groupBox 1, groupTop 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_NS));
            this.amountCalculator = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.permissionButton8 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.permissionButton7 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.calcButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.copyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.permissionButton4 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.permissionButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.permissionButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fourthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.copyRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.pasteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.typeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.okButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cancelButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 155);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupGrid.Size = new System.Drawing.Size(1400, 830);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.okButton);
            this.groupBox.Controls.Add(this.cancelButton);
            this.groupBox.Controls.Add(this.typeCombo);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.copyButton);
            this.groupBox.Controls.Add(this.amountCalculator);
            this.groupBox.Controls.Add(this.permissionButton4);
            this.groupBox.Controls.Add(this.permissionButton1);
            this.groupBox.Controls.Add(this.calcButton);
            this.groupBox.Controls.Add(this.permissionButton8);
            this.groupBox.Controls.Add(this.closeButton);
            this.groupBox.Controls.Add(this.permissionButton2);
            this.groupBox.Controls.Add(this.filterButton);
            this.groupBox.Controls.Add(this.permissionButton7);
            this.groupBox.Controls.Add(this.exportButton);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 145);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(1398, 125);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.split.Size = new System.Drawing.Size(1418, 999);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupTop.Size = new System.Drawing.Size(1392, 151);
            // 
            // amountCalculator
            // 
            this.amountCalculator.Font = new System.Drawing.Font(GARRERIASetting.MySetting.Font, 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.amountCalculator.ForeColor = System.Drawing.Color.Magenta;
            this.amountCalculator.HelpText = global::GARRERIA.HRMMessage.CommonMessage.M9018;
            this.amountCalculator.IsChanged = false;
            this.amountCalculator.LabelText = global::GARRERIA.Base.Messages.CommonMessage.M3081;
            this.amountCalculator.Location = new System.Drawing.Point(5, 10);
            this.amountCalculator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.amountCalculator.Name = "txtProcessDate";
            this.amountCalculator.Size = new System.Drawing.Size(61, 20);
            this.amountCalculator.TabIndex = 1;
            this.amountCalculator.Text = global::GARRERIA.Base.Messages.CommonMessage.M3081;
            // 
            // permissionButton8
            // 
            this.permissionButton8.HelpText = "";
            this.permissionButton8.Image = global::GARRERIA.HRMUI.Properties.Resources.process1;
            this.permissionButton8.Location = new System.Drawing.Point(172, 5);
            this.permissionButton8.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.permissionButton8.Name = global::GARRERIA.HRMMessage.FunctionName.PROCESS;
            this.permissionButton8.Size = new System.Drawing.Size(133, 28);
            this.permissionButton8.TabIndex = 7;
            this.permissionButton8.Text = global::GARRERIA.ShareMessage.ShareMessage.Process;
            this.permissionButton8.ToolTip = global::ShareMessage.CommonMessage.ButtonProcessTip;
            this.permissionButton8.Click += new System.EventHandler(this.ImportSalaryConfig_Click);
            // 
            // permissionButton7
            // 
            this.permissionButton7.HelpText = "";
            this.permissionButton7.Image = global::GARRERIA.HRMUI.Properties.Resources.excel1;
            this.permissionButton7.Location = new System.Drawing.Point(172, 37);
            this.permissionButton7.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.permissionButton7.Name = global::GARRERIA.HRMMessage.FunctionName.IMPORT_EXCEL;
            this.permissionButton7.Size = new System.Drawing.Size(133, 28);
            this.permissionButton7.TabIndex = 13;
            this.permissionButton7.Text = global::GARRERIA.ShareMessage.ShareMessage.BioMetric;
            this.permissionButton7.ToolTip = global::GARRERIA.HRMMessage.CommonMessage.M801;
            this.permissionButton7.Click += new System.EventHandler(this.ImportSalaryConfig);
            // 
            // filterButton
            // 
            this.filterButton.HelpText = "";
            this.filterButton.Image = global::GARRERIA.Base.Properties.Resources.print;
            this.filterButton.Location = new System.Drawing.Point(812, 5);
            this.filterButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.filterButton.Name = global::GARRERIA.HRMMessage.FunctionName.PRINT_PREVIEW;
            this.filterButton.Size = new System.Drawing.Size(128, 28);
            this.filterButton.TabIndex = 5;
            this.filterButton.ToolTip = global::ShareMessage.CommonMessage.ButtonPrintTip;
            this.filterButton.Visible = false;
            this.filterButton.Click += new System.EventHandler(this.ToggleFilter);
            // 
            // calcButton
            // 
            this.calcButton.HelpText = "";
            this.calcButton.Image = global::GARRERIA.HRMUI.Properties.Resources.add;
            this.calcButton.Location = new System.Drawing.Point(501, 5);
            this.calcButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.calcButton.Name = global::GARRERIA.HRMMessage.FunctionName.PAYROLL_POSTING;
            this.calcButton.Size = new System.Drawing.Size(120, 28);
            this.calcButton.TabIndex = 7;
            this.calcButton.Text = global::GARRERIA.ShareMessage.ShareMessage.PayrollTransfer_Export;
            this.calcButton.ToolTip = global::ShareMessage.CommonMessage.ButtonExport;
            this.calcButton.Visible = false;
            this.calcButton.Click += new System.EventHandler(this.EditReduceTax);
            // 
            // copyButton
            // 
            this.copyButton.HelpText = "";
            this.copyButton.Image = global::GARRERIA.HRMUI.Properties.Resources.add1;
            this.copyButton.Location = new System.Drawing.Point(304, 5);
            this.copyButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.copyButton.Name = global::GARRERIA.HRMMessage.FunctionName.CARRY_GROSS;
            this.copyButton.Size = new System.Drawing.Size(189, 28);
            this.copyButton.TabIndex = 12;
            this.copyButton.Text = global::GARRERIA.ShareMessage.ShareMessage.WagesSettingNew;
            this.copyButton.ToolTip = global::GARRERIA.HRMMessage.CommonMessage.M800;
            this.copyButton.Visible = false;
            this.copyButton.Click += new System.EventHandler(this.SetWorkingDays);
            // 
            // permissionButton4
            // 
            this.permissionButton4.HelpText = "";
            this.permissionButton4.Image = global::GARRERIA.Base.Properties.Resources.save1;
            this.permissionButton4.Location = new System.Drawing.Point(940, 5);
            this.permissionButton4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.permissionButton4.Name = global::GARRERIA.HRMMessage.FunctionName.SAVE_REMARK;
            this.permissionButton4.Size = new System.Drawing.Size(128, 28);
            this.permissionButton4.TabIndex = 5;
            this.permissionButton4.Text = "&Save Remark";
            this.permissionButton4.ToolTip = global::ShareMessage.CommonMessage.ButtonPrintTip;
            this.permissionButton4.Click += new System.EventHandler(this.CalculateTimeSheet);
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Image = global::GARRERIA.Base.Properties.Resources.excelexport;
            this.closeButton.Location = new System.Drawing.Point(623, 5);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.closeButton.Name = global::GARRERIA.HRMMessage.FunctionName.EXPORT_EXCEL;
            this.closeButton.Size = new System.Drawing.Size(133, 28);
            this.closeButton.TabIndex = 5;
            this.closeButton.ToolTip = global::GARRERIA.HRMMessage.CommonMessage.M9006;
            this.closeButton.Click += new System.EventHandler(this.EditConfig);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = global::GARRERIA.Base.Properties.Resources.excel;
            this.exportButton.Location = new System.Drawing.Point(623, 37);
            this.exportButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.exportButton.Name = global::GARRERIA.HRMMessage.FunctionName.GENERATE_EXCEL;
            this.exportButton.Size = new System.Drawing.Size(133, 28);
            this.exportButton.TabIndex = 14;
            this.exportButton.ToolTip = global::ShareMessage.CommonMessage.ButtonExcelExportTip;
            this.exportButton.Click += new System.EventHandler(this.PrintSalary);
            // 
            // permissionButton2
            // 
            this.permissionButton2.HelpText = "";
            this.permissionButton2.Image = global::GARRERIA.Base.Properties.Resources.excelexport;
            this.permissionButton2.Location = new System.Drawing.Point(761, 37);
            this.permissionButton2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.permissionButton2.Name = global::GARRERIA.HRMMessage.FunctionName.BANK_FILE;
            this.permissionButton2.Size = new System.Drawing.Size(173, 28);
            this.permissionButton2.TabIndex = 15;
            this.permissionButton2.Text = global::GARRERIA.ShareMessage.ShareMessage.BankFile;
            this.permissionButton2.ToolTip = global::ShareMessage.CommonMessage.ButtonExcelExportTip;
            this.permissionButton2.Click += new System.EventHandler(this.ShowSalaryLock);
            // 
            // permissionButton1
            // 
            this.permissionButton1.HelpText = "";
            this.permissionButton1.Image = global::GARRERIA.HRMUI.Properties.Resources.process;
            this.permissionButton1.Location = new System.Drawing.Point(336, 5);
            this.permissionButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.permissionButton1.Name = global::GARRERIA.HRMMessage.FunctionName.DEFINITE_PROCESS;
            this.permissionButton1.Size = new System.Drawing.Size(157, 28);
            this.permissionButton1.TabIndex = 8;
            this.permissionButton1.Text = global::GARRERIA.HRMMessage.CommonMessage.M881;
            this.permissionButton1.ToolTip = global::GARRERIA.HRMMessage.CommonMessage.M9019;
            this.permissionButton1.Click += new System.EventHandler(this.SaveSalary);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 55;
            this.periodCombo.LabelText = "Category";
            this.periodCombo.Location = new System.Drawing.Point(609, 37);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.periodCombo.Name = "cboEmpCat";
            this.periodCombo.Size = new System.Drawing.Size(125, 20);
            this.periodCombo.TabIndex = 32;
            this.periodCombo.Text = "Category";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortMenuItem,
            this.layoutMenuItem,
            this.resetMenuItem,
            this.lockMenuItem,
            this.groupMenuItem,
            this.fourthSeparator,
            this.exportMenuItem,
            this.printMenuItem,
            this.importMenuItem,
            this.columnsMenuItem,
            this.firstSeparator,
            this.copyRowMenuItem,
            this.expandAllMenuItem,
            this.collapseAllMenuItem,
            this.secondSeparator,
            this.pasteRowMenuItem,
            this.deleteRowMenuItem,
            this.filterMenuItem,
            this.thirdSeparator});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(296, 422);
            // 
            // sortMenuItem
            // 
            this.sortMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.payroll_money_expenses;
            this.sortMenuItem.Name = "immi";
            this.sortMenuItem.Size = new System.Drawing.Size(295, 26);
            this.sortMenuItem.Text = "Payroll Money and Expenses";
            this.sortMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // layoutMenuItem
            // 
            this.layoutMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.basic_info_0;
            this.layoutMenuItem.Name = "samiami";
            this.layoutMenuItem.Size = new System.Drawing.Size(295, 26);
            this.layoutMenuItem.Text = "Basic Info";
            this.layoutMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // resetMenuItem
            // 
            this.resetMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.annual_increment_0;
            this.resetMenuItem.Name = "sdfsdf";
            this.resetMenuItem.Size = new System.Drawing.Size(295, 26);
            this.resetMenuItem.Text = "Annual Increment (Y)";
            this.resetMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // lockMenuItem
            // 
            this.lockMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.potential_annual_increment_0;
            this.lockMenuItem.Name = "civcbv";
            this.lockMenuItem.Size = new System.Drawing.Size(295, 26);
            this.lockMenuItem.Text = "Potential Annual Increment (Y.PTL)";
            this.lockMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // groupMenuItem
            // 
            this.groupMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.bonus;
            this.groupMenuItem.Name = "ffsf";
            this.groupMenuItem.Size = new System.Drawing.Size(295, 26);
            this.groupMenuItem.Text = "Bonus (Y)";
            this.groupMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // fourthSeparator
            // 
            this.fourthSeparator.Name = "toolStripSeparator2";
            this.fourthSeparator.Size = new System.Drawing.Size(292, 6);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.overtime;
            this.exportMenuItem.Name = "social";
            this.exportMenuItem.Size = new System.Drawing.Size(295, 26);
            this.exportMenuItem.Text = "Overtime (Y)";
            this.exportMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.payroll_tax;
            this.printMenuItem.Name = "coin";
            this.printMenuItem.Size = new System.Drawing.Size(295, 26);
            this.printMenuItem.Text = "Payroll Tax";
            this.printMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.attendance_summary_without_Time;
            this.importMenuItem.Name = "pogba";
            this.importMenuItem.Size = new System.Drawing.Size(295, 26);
            this.importMenuItem.Text = "Attendance Summary Without Time (Y)";
            this.importMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // columnsMenuItem
            // 
            this.columnsMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.attendance_summary_with_Time;
            this.columnsMenuItem.Name = "bark";
            this.columnsMenuItem.Size = new System.Drawing.Size(295, 26);
            this.columnsMenuItem.Text = "Attendance Summary With Time (Y)";
            this.columnsMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // firstSeparator
            // 
            this.firstSeparator.Name = "easyMoney";
            this.firstSeparator.Size = new System.Drawing.Size(292, 6);
            // 
            // copyRowMenuItem
            // 
            this.copyRowMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.provident_fund;
            this.copyRowMenuItem.Name = "milloney";
            this.copyRowMenuItem.Size = new System.Drawing.Size(295, 26);
            this.copyRowMenuItem.Text = "Provident Fund";
            this.copyRowMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // expandAllMenuItem
            // 
            this.expandAllMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.provident_fund_interest;
            this.expandAllMenuItem.Name = "milto";
            this.expandAllMenuItem.Size = new System.Drawing.Size(295, 26);
            this.expandAllMenuItem.Text = "Provident Fund Interest";
            this.expandAllMenuItem.Visible = false;
            this.expandAllMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // collapseAllMenuItem
            // 
            this.collapseAllMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.leave_encash;
            this.collapseAllMenuItem.Name = "novamente";
            this.collapseAllMenuItem.Size = new System.Drawing.Size(295, 26);
            this.collapseAllMenuItem.Text = "Leave Encash (Y)";
            this.collapseAllMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // secondSeparator
            // 
            this.secondSeparator.Name = "debenGoals";
            this.secondSeparator.Size = new System.Drawing.Size(292, 6);
            // 
            // pasteRowMenuItem
            // 
            this.pasteRowMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.life_insurance;
            this.pasteRowMenuItem.Name = "insurancia";
            this.pasteRowMenuItem.Size = new System.Drawing.Size(295, 26);
            this.pasteRowMenuItem.Text = "Life Insurance (Y)";
            this.pasteRowMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // deleteRowMenuItem
            // 
            this.deleteRowMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.loan_instalment;
            this.deleteRowMenuItem.Name = "chinko";
            this.deleteRowMenuItem.Size = new System.Drawing.Size(295, 26);
            this.deleteRowMenuItem.Text = "Loan Instalment";
            this.deleteRowMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.Image = global::GARRERIA.HRMUI.Properties.Resources.other_deduction_net_off_adjust_other_balance;
            this.filterMenuItem.Name = "brams";
            this.filterMenuItem.Size = new System.Drawing.Size(295, 26);
            this.filterMenuItem.Text = "Others Deduction";
            this.filterMenuItem.Click += new System.EventHandler(this.Generic_click);
            // 
            // thirdSeparator
            // 
            this.thirdSeparator.Name = "para";
            this.thirdSeparator.Size = new System.Drawing.Size(292, 6);
            // 
            // typeCombo
            // 
            this.typeCombo.BackColor = System.Drawing.Color.Transparent;
            this.typeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.typeCombo.HelpText = "";
            this.typeCombo.IsChanged = false;
            this.typeCombo.LabelLength = 55;
            this.typeCombo.LabelText = "Month";
            this.typeCombo.Location = new System.Drawing.Point(609, 10);
            this.typeCombo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.typeCombo.Name = "cboMonth";
            this.typeCombo.Size = new System.Drawing.Size(157, 20);
            this.typeCombo.TabIndex = 37;
            this.typeCombo.Text = "Month";
            this.toolTipController.SetTitle(this.typeCombo, "Month");
            this.toolTipController.SetToolTip(this.typeCombo, "Select month");
            // 
            // okButton
            // 
            this.okButton.HelpText = "";
            this.okButton.Image = ((System.Drawing.Image)(resources.GetObject("okButton.Image")));
            this.okButton.Location = new System.Drawing.Point(977, 37);
            this.okButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.okButton.Name = "btnClose";
            this.okButton.Size = new System.Drawing.Size(91, 28);
            this.okButton.TabIndex = 47;
            this.okButton.ToolTip = "Close Winow";
            this.okButton.Click += new System.EventHandler(this.ShowSalaryWarning);
            // 
            // cancelButton
            // 
            this.cancelButton.HelpText = "";
            this.cancelButton.Image = global::GARRERIA.HRMUI.Properties.Resources.submit;
            this.cancelButton.Location = new System.Drawing.Point(781, 5);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cancelButton.Name = "btnGenerate";
            this.cancelButton.Size = new System.Drawing.Size(133, 28);
            this.cancelButton.TabIndex = 48;
            this.cancelButton.ToolTip = "Generate";
            this.cancelButton.Click += new System.EventHandler(this.OnFormShown);
            // 
            // FrmPr_Employee_Salary_NS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1418, 999);
            this.Margin = new System.Windows.Forms.Padding(5, 7, 5, 7);
            this.Name = "FrmPr_Employee_Salary_NS";
            this.Text = "FrmPr_Employee_Salary_NS";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GARRERIACalculatorCom amountCalculator;
        private GARRERIA.Base.Controls.GARRERIAButton permissionButton8;
        private GARRERIA.Base.Controls.GARRERIAButton permissionButton7;
        private GARRERIA.Base.Controls.GARRERIAButton filterButton;
        private GARRERIA.Base.Controls.GARRERIAButton calcButton;
        private GARRERIA.Base.Controls.GARRERIAButton copyButton;
        private GARRERIA.Base.Controls.GARRERIAButton permissionButton4;
        private GARRERIA.Base.Controls.GARRERIAButton closeButton;
        private GARRERIA.Base.Controls.GARRERIAButton exportButton;
        private GARRERIA.Base.Controls.GARRERIAButton permissionButton2;
        private GARRERIA.Base.Controls.GARRERIAButton permissionButton1;
        private GARRERIASingleComboCom periodCombo;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        /// <summary>
        /// Every menu item from here down to thirdSeparator that has a Click event is bound to the
        /// same Generic_click handler, so the sender object is the only thing that differs between
        /// their calls.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem sortMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layoutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupMenuItem;
        private System.Windows.Forms.ToolStripSeparator fourthSeparator;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnsMenuItem;
        private System.Windows.Forms.ToolStripSeparator firstSeparator;
        private System.Windows.Forms.ToolStripMenuItem copyRowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator secondSeparator;
        private System.Windows.Forms.ToolStripMenuItem pasteRowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterMenuItem;
        private System.Windows.Forms.ToolStripSeparator thirdSeparator;
        private GARRERIA.Base.Controls.GARRERIAComboCom typeCombo;
        private GARRERIA.Base.Controls.GARRERIAButton okButton;
        private GARRERIAButton cancelButton;
    }
}
