using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Print : FrmTranPrint
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Print));
            this.cmdFindEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            this.remainingValueBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.secondValueBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.firstValueBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.totalValueBox = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.chkSumRowPerTable = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cmdDocument = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkFullCol = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.detailGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.groupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.mainGrid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.cmdAllDocument = new GARRERIA.Base.Controls.GARRERIAButton();
            this.CheckCombo = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).BeginInit();
            this.groupCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // listReport
            // 
            this.listReport.ItemHeight = 15;
            this.listReport.Margin = new System.Windows.Forms.Padding(4);
            this.listReport.Size = new System.Drawing.Size(198, 565);
            // 
            // groupCommand
            // 
            this.groupCommand.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupCommand.Appearance.Options.UseBackColor = true;
            this.groupCommand.Controls.Add(this.CheckCombo);
            this.groupCommand.Controls.Add(this.cmdAllDocument);
            this.groupCommand.Controls.Add(this.chkSumRowPerTable);
            this.groupCommand.Controls.Add(this.cmdDocument);
            this.groupCommand.Controls.Add(this.chkFullCol);
            this.groupCommand.Controls.Add(this.cmdFindEmployee);
            this.groupCommand.Location = new System.Drawing.Point(-1, 3);
            this.groupCommand.Margin = new System.Windows.Forms.Padding(4);
            this.groupCommand.Size = new System.Drawing.Size(202, 572);
            this.groupCommand.Controls.SetChildIndex(this.cmdPrint, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdPreview, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdFindEmployee, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDelete, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdImport, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdExport, 0);
            this.groupCommand.Controls.SetChildIndex(this.txtNoCopy, 0);
            this.groupCommand.Controls.SetChildIndex(this.chkFullCol, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdDocument, 0);
            this.groupCommand.Controls.SetChildIndex(this.chkSumRowPerTable, 0);
            this.groupCommand.Controls.SetChildIndex(this.cmdAllDocument, 0);
            this.groupCommand.Controls.SetChildIndex(this.CheckCombo, 0);
            // 
            // cmdPrint
            // 
            this.cmdPrint.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPrint.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPrint.Appearance.Options.UseBackColor = true;
            this.cmdPrint.Appearance.Options.UseFont = true;
            this.cmdPrint.Appearance.Options.UseForeColor = true;
            this.cmdPrint.Appearance.Options.UseTextOptions = true;
            this.cmdPrint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdPreview
            // 
            this.cmdPreview.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdPreview.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdPreview.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdPreview.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdPreview.Appearance.Options.UseBackColor = true;
            this.cmdPreview.Appearance.Options.UseFont = true;
            this.cmdPreview.Appearance.Options.UseForeColor = true;
            this.cmdPreview.Appearance.Options.UseTextOptions = true;
            this.cmdPreview.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdCopy
            // 
            this.cmdCopy.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdCopy.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdCopy.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdCopy.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdCopy.Appearance.Options.UseBackColor = true;
            this.cmdCopy.Appearance.Options.UseFont = true;
            this.cmdCopy.Appearance.Options.UseForeColor = true;
            this.cmdCopy.Appearance.Options.UseTextOptions = true;
            this.cmdCopy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdDelete.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdDelete.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdDelete.Appearance.Options.UseBackColor = true;
            this.cmdDelete.Appearance.Options.UseFont = true;
            this.cmdDelete.Appearance.Options.UseForeColor = true;
            this.cmdDelete.Appearance.Options.UseTextOptions = true;
            this.cmdDelete.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdImport
            // 
            this.cmdImport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdImport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdImport.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdImport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdImport.Appearance.Options.UseBackColor = true;
            this.cmdImport.Appearance.Options.UseFont = true;
            this.cmdImport.Appearance.Options.UseForeColor = true;
            this.cmdImport.Appearance.Options.UseTextOptions = true;
            this.cmdImport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // cmdExport
            // 
            this.cmdExport.Appearance.BackColor = System.Drawing.Color.FloralWhite;
            this.cmdExport.Appearance.BackColor2 = System.Drawing.Color.OldLace;
            this.cmdExport.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmdExport.Appearance.ForeColor = System.Drawing.Color.Black;
            this.cmdExport.Appearance.Options.UseBackColor = true;
            this.cmdExport.Appearance.Options.UseFont = true;
            this.cmdExport.Appearance.Options.UseForeColor = true;
            this.cmdExport.Appearance.Options.UseTextOptions = true;
            this.cmdExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.groupBox1);
            this.groupBox.Controls.Add(this.groupBox3);
            this.groupBox.Controls.Add(this.remainingValueBox);
            this.groupBox.Controls.Add(this.secondValueBox);
            this.groupBox.Controls.Add(this.firstValueBox);
            this.groupBox.Controls.Add(this.totalValueBox);
            this.groupBox.Location = new System.Drawing.Point(209, 3);
            this.groupBox.LookAndFeel.SkinName = "Money Twins";
            this.groupBox.Margin = new System.Windows.Forms.Padding(209, 3, 3, 4);
            this.groupBox.Size = new System.Drawing.Size(1260, 774);
            // 
            // cmdFindEmployee
            // 
            this.cmdFindEmployee.HelpText = "";
            this.cmdFindEmployee.Image = ((System.Drawing.Image)(resources.GetObject("cmdFindEmployee.Image")));
            this.cmdFindEmployee.Location = new System.Drawing.Point(22, 86);
            this.cmdFindEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.cmdFindEmployee.Name = "cmdFindEmployee";
            this.cmdFindEmployee.Size = new System.Drawing.Size(162, 28);
            this.cmdFindEmployee.TabIndex = 53;
            this.cmdFindEmployee.Text = "&Find Employees";
            this.cmdFindEmployee.ToolTip = "Find Employees";
            this.cmdFindEmployee.Click += new System.EventHandler(this.SendSalarySlips);
            // 
            // remainingValueBox
            // 
            this.remainingValueBox.HelpText = "";
            this.remainingValueBox.IsChanged = false;
            this.remainingValueBox.LabelLength = 150;
            this.remainingValueBox.LabelText = "Max Index:";
            this.remainingValueBox.Location = new System.Drawing.Point(4, 736);
            this.remainingValueBox.Margin = new System.Windows.Forms.Padding(4);
            this.remainingValueBox.Max = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.remainingValueBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.remainingValueBox.Name = "txtMaxIndex";
            this.remainingValueBox.Size = new System.Drawing.Size(1254, 31);
            this.remainingValueBox.TabIndex = 5;
            this.remainingValueBox.Text = "Max Index:";
            // 
            // secondValueBox
            // 
            this.secondValueBox.HelpText = "";
            this.secondValueBox.IsChanged = false;
            this.secondValueBox.LabelLength = 150;
            this.secondValueBox.LabelText = "Min Index:";
            this.secondValueBox.Location = new System.Drawing.Point(4, 698);
            this.secondValueBox.Margin = new System.Windows.Forms.Padding(4);
            this.secondValueBox.Max = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.secondValueBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.secondValueBox.Name = "txtMinIndex";
            this.secondValueBox.Size = new System.Drawing.Size(1254, 31);
            this.secondValueBox.TabIndex = 4;
            this.secondValueBox.Text = "Min Index:";
            // 
            // firstValueBox
            // 
            this.firstValueBox.HelpText = "";
            this.firstValueBox.IsChanged = false;
            this.firstValueBox.LabelLength = 150;
            this.firstValueBox.LabelText = "Max Sum Row Per Table:";
            this.firstValueBox.Location = new System.Drawing.Point(4, 660);
            this.firstValueBox.Margin = new System.Windows.Forms.Padding(4);
            this.firstValueBox.Max = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.firstValueBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.firstValueBox.Name = "txtMaxSumRowPerTable";
            this.firstValueBox.Size = new System.Drawing.Size(1254, 31);
            this.firstValueBox.TabIndex = 3;
            this.firstValueBox.Text = "Max Sum Row Per Table:";
            // 
            // totalValueBox
            // 
            this.totalValueBox.HelpText = "";
            this.totalValueBox.IsChanged = false;
            this.totalValueBox.LabelLength = 150;
            this.totalValueBox.LabelText = "Min Sum Row Per Table:";
            this.totalValueBox.Location = new System.Drawing.Point(4, 622);
            this.totalValueBox.Margin = new System.Windows.Forms.Padding(4);
            this.totalValueBox.Max = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.totalValueBox.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.totalValueBox.Name = "txtMinSumRowPerTable";
            this.totalValueBox.Size = new System.Drawing.Size(1254, 31);
            this.totalValueBox.TabIndex = 2;
            this.totalValueBox.Text = "Min Sum Row Per Table:";
            // 
            // chkSumRowPerTable
            // 
            this.chkSumRowPerTable.BackColor = System.Drawing.Color.Transparent;
            this.chkSumRowPerTable.HelpText = "None";
            this.chkSumRowPerTable.LabelLenght = 150;
            this.chkSumRowPerTable.LabelText = "Sum Row Per Table:";
            this.chkSumRowPerTable.Location = new System.Drawing.Point(22, 162);
            this.chkSumRowPerTable.Margin = new System.Windows.Forms.Padding(4);
            this.chkSumRowPerTable.Name = "chkSumRowPerTable";
            this.chkSumRowPerTable.Size = new System.Drawing.Size(162, 30);
            this.chkSumRowPerTable.TabIndex = 62;
            this.chkSumRowPerTable.Text = "Sum Row Per Table:";
            // 
            // cmdDocument
            // 
            this.cmdDocument.HelpText = "";
            this.cmdDocument.Image = ((System.Drawing.Image)(resources.GetObject("cmdDocument.Image")));
            this.cmdDocument.Location = new System.Drawing.Point(22, 124);
            this.cmdDocument.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDocument.Name = "cmdDocument";
            this.cmdDocument.Size = new System.Drawing.Size(162, 28);
            this.cmdDocument.TabIndex = 61;
            this.cmdDocument.Text = "&Documents";
            this.cmdDocument.ToolTip = "Documents";
            this.cmdDocument.Click += new System.EventHandler(this.cmdDocument_Click);
            // 
            // chkFullCol
            // 
            this.chkFullCol.BackColor = System.Drawing.Color.Transparent;
            this.chkFullCol.HelpText = "";
            this.chkFullCol.LabelLenght = 150;
            this.chkFullCol.LabelText = "Print horizontal format :";
            this.chkFullCol.Location = new System.Drawing.Point(22, 210);
            this.chkFullCol.Margin = new System.Windows.Forms.Padding(4);
            this.chkFullCol.Name = "chkFullCol";
            this.chkFullCol.Size = new System.Drawing.Size(162, 30);
            this.chkFullCol.TabIndex = 60;
            this.chkFullCol.Text = "Print horizontal format :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.detailGrid);
            this.groupBox1.Location = new System.Drawing.Point(4, 108);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(298, 513);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.Text = "Select employees";
            // 
            // detailGrid
            // 
            this.detailGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.detailGrid.Location = new System.Drawing.Point(4, 27);
            this.detailGrid.Margin = new System.Windows.Forms.Padding(4);
            this.detailGrid.Name = "gridViewEmployees";
            this.detailGrid.Size = new System.Drawing.Size(289, 481);
            this.detailGrid.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mainGrid);
            this.groupBox3.Location = new System.Drawing.Point(305, 108);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(951, 513);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.Text = "Form";
            // 
            // mainGrid
            // 
            this.mainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4);
            this.mainGrid.Location = new System.Drawing.Point(4, 27);
            this.mainGrid.Margin = new System.Windows.Forms.Padding(4);
            this.mainGrid.Name = "gridViewForm";
            this.mainGrid.Size = new System.Drawing.Size(942, 481);
            this.mainGrid.TabIndex = 0;
            // 
            // cmdAllDocument
            // 
            this.cmdAllDocument.HelpText = "";
            this.cmdAllDocument.Image = ((System.Drawing.Image)(resources.GetObject("cmdAllDocument.Image")));
            this.cmdAllDocument.Location = new System.Drawing.Point(22, 48);
            this.cmdAllDocument.Margin = new System.Windows.Forms.Padding(4);
            this.cmdAllDocument.Name = "cmdAllDocument";
            this.cmdAllDocument.Size = new System.Drawing.Size(162, 28);
            this.cmdAllDocument.TabIndex = 63;
            this.cmdAllDocument.Text = "&View all documents";
            this.cmdAllDocument.ToolTip = "View all documents";
            this.cmdAllDocument.Click += new System.EventHandler(this.SendSalaryPayslips);
            // 
            // CheckCombo
            // 
            this.CheckCombo.BackColor = System.Drawing.Color.Transparent;
            this.CheckCombo.HelpText = "None";
            this.CheckCombo.LabelLenght = 150;
            this.CheckCombo.LabelText = "Department:";
            this.CheckCombo.Location = new System.Drawing.Point(22, 186);
            this.CheckCombo.Margin = new System.Windows.Forms.Padding(4);
            this.CheckCombo.Name = "chkDepartment";
            this.CheckCombo.Size = new System.Drawing.Size(162, 30);
            this.CheckCombo.TabIndex = 64;
            this.CheckCombo.Text = "Department:";
            // 
            // FrmPr_Employee_Salary_Print
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1471, 802);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(1400, 838);
            this.Name = "FrmPr_Employee_Salary_Print";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Salary Information";
            ((System.ComponentModel.ISupportInitialize)(this.groupCommand)).EndInit();
            this.groupCommand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
