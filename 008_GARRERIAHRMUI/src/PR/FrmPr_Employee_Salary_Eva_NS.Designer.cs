using GARRERIA.Base;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using GARRERIA.Tools;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_Eva_NS : FrmDataEditList
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Eva_NS));
			this.groupBox = new GARRERIAGroupBox();
			this.addButton = new GARRERIAButton();
			this.calculator = new GARRERIACalculatorCom();
			this.calculateButton = new GARRERIAButton();
			this.deleteButton = new GARRERIAButton();
			this.exportButton = new GARRERIAButton();
			this.importButton = new GARRERIAButton();
			this.cancelButton = new GARRERIAButton();
			this.periodCombo = new GARRERIASingleComboCom();
			this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.sixthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eleventhMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fourthMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.seventhMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eighthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ninthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tenthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.firstMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.secondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.firstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.secondMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.thirdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fourthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fifthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.thirdMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(base.groupBox)).BeginInit();
			base.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
			this.groupBox.SuspendLayout();
			this.gridContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(10, 5);
			this.groupGrid.Size = new System.Drawing.Size(1360, 280);
			// 
			// groupBox
			// 
			base.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			base.groupBox.Controls.Add(this.groupBox);
			base.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			base.groupBox.Location = new System.Drawing.Point(0, 0);
			base.groupBox.Size = new System.Drawing.Size(1386, 179);
			// 
			// split
			// 
			this.split.Size = new System.Drawing.Size(1386, 5);
			// 
			// groupTop
			// 
			this.groupTop.Size = new System.Drawing.Size(1386, 179);
			// 
			// groupBoxSelection
			// 
			this.groupBox.Controls.Add(this.addButton);
			this.groupBox.Controls.Add(this.calculator);
			this.groupBox.Controls.Add(this.calculateButton);
			this.groupBox.Controls.Add(this.deleteButton);
			this.groupBox.Controls.Add(this.exportButton);
			this.groupBox.Controls.Add(this.importButton);
			this.groupBox.Controls.Add(this.cancelButton);
			this.groupBox.Controls.Add(this.periodCombo);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(5, 5);
			this.groupBox.Name = "groupBoxSelection";
			this.groupBox.ShowCaption = false;
			this.groupBox.Size = new System.Drawing.Size(1376, 169);
			this.groupBox.TabIndex = 0;
			this.groupBox.Text = "groupControl1";
			// 
			// cmdRecalculatorOnline
			// 
			this.addButton.HelpText = "";
			this.addButton.Image = (System.Drawing.Bitmap)(resources.GetObject("cmdRecalculatorOnline.Image"));
			this.addButton.Location = new System.Drawing.Point(530, 2);
			this.addButton.Name = "cmdRecalculatorOnline";
			this.addButton.Size = new System.Drawing.Size(120, 23);
			this.addButton.TabIndex = 140;
			this.addButton.Text = "Recalculator Online";
			this.addButton.ToolTip = "Select Employee by title";
			this.addButton.Click += new System.EventHandler(this.OnCalculateClick);
			// 
			// txtEmployeeSelName
			// 
			this.calculator.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.calculator.ForeColor = System.Drawing.Color.Magenta;
			this.calculator.HelpText = "Employee Name";
			this.calculator.IsChanged = false;
			this.calculator.LabelLength = 100;
			this.calculator.LabelText = "Employee";
			this.calculator.Location = new System.Drawing.Point(190, 105);
			this.calculator.Name = "txtEmployeeSelName";
			this.calculator.Size = new System.Drawing.Size(200, 20);
			this.calculator.TabIndex = 20;
			this.calculator.Text = "Employee";
			// 
			// cmdNet
			// 
			this.calculateButton.HelpText = "";
			this.calculateButton.Image = (System.Drawing.Bitmap)(resources.GetObject("cmdNet.Image"));
			this.calculateButton.Location = new System.Drawing.Point(530, 53);
			this.calculateButton.Name = "cmdNet";
			this.calculateButton.Size = new System.Drawing.Size(120, 23);
			this.calculateButton.TabIndex = 80;
			this.calculateButton.Text = "Net";
			this.calculateButton.ToolTip = "Select Employee by title";
			this.calculateButton.Click += new System.EventHandler(this.cmdNet_Click);
			// 
			// cmdSelect
			// 
			this.deleteButton.HelpText = "";
			this.deleteButton.Image = (System.Drawing.Bitmap)(resources.GetObject("cmdSelect.Image"));
			this.deleteButton.Location = new System.Drawing.Point(650, 2);
			this.deleteButton.Name = "cmdSelect";
			this.deleteButton.Size = new System.Drawing.Size(120, 23);
			this.deleteButton.TabIndex = 130;
			this.deleteButton.Text = "Select Employee";
			this.deleteButton.ToolTip = "Select Employee";
			this.deleteButton.Click += new System.EventHandler(this.cmdSelectEm_Click);
			// 
			// cmdGroupLevel
			// 
			this.exportButton.HelpText = "";
			this.exportButton.Image = (System.Drawing.Bitmap)(resources.GetObject("cmdGroupLevel.Image"));
			this.exportButton.Location = new System.Drawing.Point(530, 28);
			this.exportButton.Name = "cmdGroupLevel";
			this.exportButton.Size = new System.Drawing.Size(120, 23);
			this.exportButton.TabIndex = 50;
			this.exportButton.ToolTip = "Select Employee by Team";
			this.exportButton.Click += new System.EventHandler(this.OnConfigClick);
			// 
			// cmdGroupTitle
			// 
			this.importButton.HelpText = "";
			this.importButton.Image = (System.Drawing.Bitmap)(resources.GetObject("cmdGroupTitle.Image"));
			this.importButton.Location = new System.Drawing.Point(530, 3);
			this.importButton.Name = "cmdGroupTitle";
			this.importButton.Size = new System.Drawing.Size(120, 23);
			this.importButton.TabIndex = 40;
			this.importButton.ToolTip = "Select Employee by title";
			this.importButton.Click += new System.EventHandler(this.OnPrintClick);
			// 
			// cmdGroupDepartment
			// 
			this.cancelButton.HelpText = "";
			this.cancelButton.Image = (System.Drawing.Bitmap)(resources.GetObject("cmdGroupDepartment.Image"));
			this.cancelButton.Location = new System.Drawing.Point(190, 2);
			this.cancelButton.Name = "cmdGroupDepartment";
			this.cancelButton.Size = new System.Drawing.Size(120, 23);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Department";
			this.cancelButton.ToolTip = "Select Employee by Department";
			this.cancelButton.Click += new System.EventHandler(this.OnLockClick);
			// 
			// cboMonth
			// 
			this.periodCombo.BackColor = System.Drawing.Color.Transparent;
			this.periodCombo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.periodCombo.HelpText = "";
			this.periodCombo.LabelLength = 120;
			this.periodCombo.LabelText = "zm_vi;tháng";
			this.periodCombo.Location = new System.Drawing.Point(1, 2);
			this.periodCombo.Name = "cboMonth";
			this.periodCombo.Size = new System.Drawing.Size(195, 20);
			this.periodCombo.TabIndex = 0;
			this.periodCombo.Text = "zm_vi;tháng";
			this.periodCombo.ComboChange += new ComboChangedEventHandler(this.OnPeriodChanged);
			// 
			// contextMenuGrid
			// 
			this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
						this.sixthMenuItem,
						this.eleventhMenuItem,
						this.fourthMenuSeparator,
						this.seventhMenuItem,
						this.eighthMenuItem,
						this.ninthMenuItem,
						this.tenthMenuItem,
						this.firstMenuSeparator,
						this.secondMenuItem,
						this.firstMenuItem,
						this.secondMenuSeparator,
						this.thirdMenuItem,
						this.fourthMenuItem,
						this.fifthMenuItem,
						this.thirdMenuSeparator});
			this.gridContextMenu.Name = "contextMenuGrid";
			this.gridContextMenu.Size = new System.Drawing.Size(208, 258);
			// 
			// menuItemGroupLevel
			// 
			this.sixthMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemGroupLevel.Image"));
			this.sixthMenuItem.Name = "menuItemGroupLevel";
			this.sixthMenuItem.Size = new System.Drawing.Size(207, 24);
			this.sixthMenuItem.Text = "Show Level Salary Group";
			this.sixthMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// menuItemGroupTitle
			// 
			this.eleventhMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemGroupTitle.Image"));
			this.eleventhMenuItem.Name = "menuItemGroupTitle";
			this.eleventhMenuItem.Size = new System.Drawing.Size(207, 24);
			this.eleventhMenuItem.Text = "Show Title Salary Group";
			this.eleventhMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// toolStripMenuItem1
			// 
			this.fourthMenuSeparator.Name = "toolStripMenuItem1";
			this.fourthMenuSeparator.Size = new System.Drawing.Size(204, 6);
			// 
			// menuItemGroupDepartment
			// 
			this.seventhMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemGroupDepartment.Image"));
			this.seventhMenuItem.Name = "menuItemGroupDepartment";
			this.seventhMenuItem.Size = new System.Drawing.Size(207, 24);
			this.seventhMenuItem.Text = "Show Department";
			this.seventhMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// menuItemGroupTeam
			// 
			this.eighthMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemGroupTeam.Image"));
			this.eighthMenuItem.Name = "menuItemGroupTeam";
			this.eighthMenuItem.Size = new System.Drawing.Size(207, 24);
			this.eighthMenuItem.Text = "Show Team";
			this.eighthMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// menuItemEmployeeCommission
			// 
			this.ninthMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemEmployeeCommission.Image"));
			this.ninthMenuItem.Name = "menuItemEmployeeCommission";
			this.ninthMenuItem.Size = new System.Drawing.Size(207, 24);
			this.ninthMenuItem.Text = "Bảng Lương PC Sunrise";
			this.ninthMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// menuItemEmployeeNS
			// 
			this.tenthMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemEmployeeNS.Image"));
			this.tenthMenuItem.Name = "menuItemEmployeeNS";
			this.tenthMenuItem.Size = new System.Drawing.Size(207, 24);
			this.tenthMenuItem.Text = "Bảng Lương Riverside";
			this.tenthMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// toolStripMenuItem2
			// 
			this.firstMenuSeparator.Name = "toolStripMenuItem2";
			this.firstMenuSeparator.Size = new System.Drawing.Size(204, 6);
			// 
			// menuItemEmployeeRSNoFlags
			// 
			this.secondMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemEmployeeRSNoFlags.Image"));
			this.secondMenuItem.Name = "menuItemEmployeeRSNoFlags";
			this.secondMenuItem.Size = new System.Drawing.Size(207, 24);
			this.secondMenuItem.Text = "Payroll Summary without flags";
			this.secondMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// menuItemEmployeeRSWithFlags
			// 
			this.firstMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemEmployeeRSWithFlags.Image"));
			this.firstMenuItem.Name = "menuItemEmployeeRSWithFlags";
			this.firstMenuItem.Size = new System.Drawing.Size(207, 24);
			this.firstMenuItem.Text = "Payroll Summary with flags";
			this.firstMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// toolStripMenuItem4
			// 
			this.secondMenuSeparator.Name = "toolStripMenuItem4";
			this.secondMenuSeparator.Size = new System.Drawing.Size(204, 6);
			// 
			// menuItemEmployeeLock
			// 
			this.thirdMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemEmployeeLock.Image"));
			this.thirdMenuItem.Name = "menuItemEmployeeLock";
			this.thirdMenuItem.Size = new System.Drawing.Size(207, 24);
			this.thirdMenuItem.Text = "Lock Month";
			this.thirdMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// menuItemEmployeeProtect
			// 
			this.fourthMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("menuItemEmployeeProtect.Image"));
			this.fourthMenuItem.Name = "menuItemEmployeeProtect";
			this.fourthMenuItem.Size = new System.Drawing.Size(207, 24);
			this.fourthMenuItem.Text = "Protect Month";
			this.fourthMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// toolStripMenuItem3
			// 
			this.fifthMenuItem.Image = (System.Drawing.Bitmap)(resources.GetObject("toolStripMenuItem3.Image"));
			this.fifthMenuItem.Name = "toolStripMenuItem3";
			this.fifthMenuItem.Size = new System.Drawing.Size(207, 24);
			this.fifthMenuItem.Text = "toolStripMenuItem3";
			this.fifthMenuItem.Click += new System.EventHandler(this.menu_Click);
			// 
			// menuItemEmployeeUnProtect
			// 
			this.thirdMenuSeparator.Name = "menuItemEmployeeUnProtect";
			this.thirdMenuSeparator.Size = new System.Drawing.Size(204, 6);
			// 
			// FrmPr_Employee_Salary_Eva_NS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1386, 486);
			this.Name = "FrmPr_Employee_Salary_Eva_NS";
			this.Text = "FrmPr_Employee_Salary_Eva_NS";
			this.Controls.SetChildIndex(this.groupTop, 0);
			this.Controls.SetChildIndex(base.groupBox, 0);
			this.Controls.SetChildIndex(this.groupGrid, 0);
			((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(base.groupBox)).EndInit();
			base.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
			this.groupBox.ResumeLayout(false);
			this.gridContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
