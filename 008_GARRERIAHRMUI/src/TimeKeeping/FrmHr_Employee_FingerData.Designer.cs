using System;
using System.Drawing;

namespace GARRERIA.HRMUI.TimeKeeping
{
	public partial class FrmHr_Employee_FingerData : GARRERIA.Base.Forms.FrmDataEditList
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_FingerData));
			this.firstButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.secondButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.groupEnroll = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.moveDownButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.comboDevice = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.dateEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.dateStart = new GARRERIA.Base.Controls.GARRERIADateCom();
			this.clearButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.groupDateRange = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.groupTree = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.comboEmployee = new GARRERIA.Base.Controls.GARRERIAComboCom();
			this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.selectAllButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.collapseButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.groupOptions = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.clearAllButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.groupFilter = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.employeeListView = new GARRERIA.Base.Controls.GARRERIAListView();
			this.groupList = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.shadowBottom = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
			this.deselectButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.radioEnrolled = new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.deviceRadioButton = new GARRERIA.Base.Controls.GARRERIARadioButton();
			this.moveUpButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.actionButton = new GARRERIA.Base.Controls.GARRERIAButton();
			this.splitter = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)this.groupGrid).BeginInit();
			this.groupGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupTop).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.groupEnroll).BeginInit();
			this.groupEnroll.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupDateRange).BeginInit();
			this.groupDateRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupTree).BeginInit();
			this.groupTree.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupOptions).BeginInit();
			this.groupOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupFilter).BeginInit();
			this.groupFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupList).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.shadowPanel).BeginInit();
			this.shadowPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.shadowBottom).BeginInit();
			this.shadowBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupGrid
			// 
			this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupGrid.Appearance.Options.UseBackColor = true;
			this.groupGrid.Location = new System.Drawing.Point(2, 2);
			this.groupGrid.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupGrid.Size = new System.Drawing.Size(800, 436);
			// 
			// groupBox
			// 
			this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox.Appearance.Options.UseBackColor = true;
			this.groupBox.Controls.Add(this.splitter);
			this.groupBox.Controls.Add(this.groupFilter);
			this.groupBox.Controls.Add(this.groupDateRange);
			this.groupBox.Controls.Add(this.groupEnroll);
			this.groupBox.Location = new System.Drawing.Point(2, 2);
			this.groupBox.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox.Size = new System.Drawing.Size(400, 436);
			// 
			// split
			// 
			this.split.Margin = new System.Windows.Forms.Padding(2);
			this.split.Size = new System.Drawing.Size(8, 432);
			// 
			// groupTop
			// 
			this.groupTop.Margin = new System.Windows.Forms.Padding(2);
			this.groupTop.Size = new System.Drawing.Size(214, 432);
			// 
			// btnGet
			// 
			this.firstButton.HelpText = "";
			this.firstButton.Image = ((System.Drawing.Image)(resources.GetObject("btnGet.Image")));
			this.firstButton.Location = new System.Drawing.Point(11, 43);
			this.firstButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.firstButton.Name = "btnGet";
			this.firstButton.Size = new System.Drawing.Size(90, 22);
			this.firstButton.TabIndex = 0;
			this.firstButton.Text = "Get Inf";
			this.firstButton.Click += new System.EventHandler(this.SyncFingerData);
			// 
			// btnExcel
			// 
			this.secondButton.HelpText = "";
			this.secondButton.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel.Image")));
			this.secondButton.Location = new System.Drawing.Point(102, 67);
			this.secondButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.secondButton.Name = "btnExcel";
			this.secondButton.Size = new System.Drawing.Size(90, 22);
			this.secondButton.TabIndex = 1;
			this.secondButton.Text = "Excel";
			this.secondButton.Click += new System.EventHandler(this.SyncFingerDataToDevices);
			// 
			// GARRERIAGroupBox1
			// 
			this.groupEnroll.Controls.Add(this.moveDownButton);
			this.groupEnroll.Controls.Add(this.comboDevice);
			this.groupEnroll.Controls.Add(this.dateEnd);
			this.groupEnroll.Controls.Add(this.dateStart);
			this.groupEnroll.Controls.Add(this.clearButton);
			this.groupEnroll.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupEnroll.Location = new System.Drawing.Point(0, 0);
			this.groupEnroll.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupEnroll.Name = "GARRERIAGroupBox1";
			this.groupEnroll.Size = new System.Drawing.Size(400, 110);
			this.groupEnroll.TabIndex = 306;
			this.groupEnroll.Text = "Search";
			// 
			// btnReport
			// 
			this.moveDownButton.HelpText = "";
			this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("btnReport.Image")));
			this.moveDownButton.Location = new System.Drawing.Point(11, 67);
			this.moveDownButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.moveDownButton.Name = "btnReport";
			this.moveDownButton.Size = new System.Drawing.Size(90, 22);
			this.moveDownButton.TabIndex = 0;
			this.moveDownButton.Text = "Report Pay Total";
			this.moveDownButton.ToolTip = "";
			this.moveDownButton.Click += new System.EventHandler(this.ImportUserInfoFromDevice);
			// 
			// cbCompany
			// 
			this.comboDevice.BackColor = System.Drawing.Color.Transparent;
			this.comboDevice.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.comboDevice.HelpText = "";
			this.comboDevice.IsChanged = false;
			this.comboDevice.LabelLength = 80;
			this.comboDevice.LabelText = "Company";
			this.comboDevice.Location = new System.Drawing.Point(115, 15);
			this.comboDevice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.comboDevice.Name = "cbCompany";
			this.comboDevice.Size = new System.Drawing.Size(270, 18);
			this.comboDevice.TabIndex = 176;
			this.comboDevice.Text = "Company";
			// 
			// tbDateTo
			// 
			this.dateEnd.BackColor = System.Drawing.Color.Transparent;
			this.dateEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dateEnd.HelpText = "";
			this.dateEnd.IsChanged = false;
			this.dateEnd.LabelText = "To";
			this.dateEnd.Location = new System.Drawing.Point(207, 35);
			this.dateEnd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dateEnd.Name = "tbDateTo";
			this.dateEnd.Size = new System.Drawing.Size(178, 18);
			this.dateEnd.TabIndex = 172;
			this.dateEnd.Text = "To";
			// 
			// tbDateFrom
			// 
			this.dateStart.BackColor = System.Drawing.Color.Transparent;
			this.dateStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.dateStart.HelpText = "";
			this.dateStart.IsChanged = false;
			this.dateStart.LabelText = "From";
			this.dateStart.Location = new System.Drawing.Point(18, 35);
			this.dateStart.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.dateStart.Name = "tbDateFrom";
			this.dateStart.Size = new System.Drawing.Size(188, 18);
			this.dateStart.TabIndex = 173;
			this.dateStart.Text = "From";
			// 
			// btnSearch
			// 
			this.clearButton.HelpText = "";
			this.clearButton.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
			this.clearButton.Location = new System.Drawing.Point(195, 67);
			this.clearButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.clearButton.Name = "btnSearch";
			this.clearButton.Size = new System.Drawing.Size(90, 22);
			this.clearButton.TabIndex = 5;
			this.clearButton.Text = "Search";
			this.clearButton.Click += new System.EventHandler(this.ReloadFingerData);
			// 
			// groupControl1
			// 
			this.groupDateRange.Controls.Add(this.groupTree);
			this.groupDateRange.Controls.Add(this.groupOptions);
			this.groupDateRange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupDateRange.Location = new System.Drawing.Point(0, 152);
			this.groupDateRange.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupDateRange.Name = "groupControl1";
			this.groupDateRange.Size = new System.Drawing.Size(400, 284);
			this.groupDateRange.TabIndex = 309;
			this.groupDateRange.Text = "Information";
			// 
			// GARRERIAGroupBox2
			// 
			this.groupTree.Controls.Add(this.comboEmployee);
			this.groupTree.Controls.Add(this.refreshButton);
			this.groupTree.Controls.Add(this.selectAllButton);
			this.groupTree.Controls.Add(this.collapseButton);
			this.groupTree.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupTree.Location = new System.Drawing.Point(0, 110);
			this.groupTree.Margin = new System.Windows.Forms.Padding(2);
			this.groupTree.Name = "GARRERIAGroupBox2";
			this.groupTree.Size = new System.Drawing.Size(400, 42);
			this.groupTree.TabIndex = 310;
			this.groupTree.Text = "Information";
			// 
			// cbDepartment
			// 
			this.comboEmployee.BackColor = System.Drawing.Color.Transparent;
			this.comboEmployee.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.comboEmployee.HelpText = "";
			this.comboEmployee.IsChanged = false;
			this.comboEmployee.LabelLength = 70;
			this.comboEmployee.LabelText = "Department";
			this.comboEmployee.Location = new System.Drawing.Point(11, 18);
			this.comboEmployee.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.comboEmployee.Name = "cbDepartment";
			this.comboEmployee.Size = new System.Drawing.Size(270, 18);
			this.comboEmployee.TabIndex = 176;
			this.comboEmployee.Text = "Department";
			// 
			// btnPageLast
			// 
			this.refreshButton.HelpText = "";
			this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPageLast.Image")));
			this.refreshButton.Location = new System.Drawing.Point(94, 38);
			this.refreshButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.refreshButton.Name = "btnPageLast";
			this.refreshButton.Size = new System.Drawing.Size(90, 22);
			this.refreshButton.TabIndex = 308;
			this.refreshButton.Text = "Last";
			this.refreshButton.Click += new System.EventHandler(this.SendDeviceCommands);
			// 
			// btnPageNext
			// 
			this.selectAllButton.HelpText = "";
			this.selectAllButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPageNext.Image")));
			this.selectAllButton.Location = new System.Drawing.Point(95, 38);
			this.selectAllButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.selectAllButton.Name = "btnPageNext";
			this.selectAllButton.Size = new System.Drawing.Size(90, 22);
			this.selectAllButton.TabIndex = 5;
			this.selectAllButton.Text = "Next";
			this.selectAllButton.ToolTip = "";
			this.selectAllButton.Click += new System.EventHandler(this.AutoUpdateFingers);
			// 
			// btnPagePrev
			// 
			this.collapseButton.HelpText = "";
			this.collapseButton.Image = ((System.Drawing.Image)(resources.GetObject("btnPagePrev.Image")));
			this.collapseButton.Location = new System.Drawing.Point(11, 38);
			this.collapseButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.collapseButton.Name = "btnPagePrev";
			this.collapseButton.Size = new System.Drawing.Size(90, 22);
			this.collapseButton.TabIndex = 306;
			this.collapseButton.Text = "Preview";
			this.collapseButton.Click += new System.EventHandler(this.OpenCommandEditor);
			// 
			// GARRERIAGroupBox3
			// 
			this.groupOptions.Controls.Add(this.clearAllButton);
			this.groupOptions.Controls.Add(this.secondButton);
			this.groupOptions.Controls.Add(this.firstButton);
			this.groupOptions.Controls.Add(this.exportButton);
			this.groupOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupOptions.Location = new System.Drawing.Point(0, 0);
			this.groupOptions.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupOptions.Name = "GARRERIAGroupBox3";
			this.groupOptions.Size = new System.Drawing.Size(800, 44);
			this.groupOptions.TabIndex = 308;
			this.groupOptions.Text = "Navigator";
			// 
			// btnAdd
			// 
			this.clearAllButton.Appearance.Options.UseTextOptions = true;
			this.clearAllButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.clearAllButton.HelpText = "";
			this.clearAllButton.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.clearAllButton.Location = new System.Drawing.Point(11, 17);
			this.clearAllButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.clearAllButton.Name = "btnAdd";
			this.clearAllButton.Size = new System.Drawing.Size(90, 22);
			this.clearAllButton.TabIndex = 307;
			this.clearAllButton.Text = "Select All";
			this.clearAllButton.ToolTip = "Add All";
			this.clearAllButton.Click += new System.EventHandler(this.SyncFingerData2);
			// 
			// btnRemove
			// 
			this.exportButton.HelpText = "";
			this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Image")));
			this.exportButton.Location = new System.Drawing.Point(104, 17);
			this.exportButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.exportButton.Name = "btnRemove";
			this.exportButton.Size = new System.Drawing.Size(90, 22);
			this.exportButton.TabIndex = 308;
			this.exportButton.Text = "Remove All";
			this.exportButton.ToolTip = "Remove All";
			this.exportButton.Click += new System.EventHandler(this.DeleteFingerDataFromDevices);
			// 
			// GARRERIAGroupBox4
			// 
			this.groupFilter.Controls.Add(this.employeeListView);
			this.groupFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupFilter.Location = new System.Drawing.Point(0, 0);
			this.groupFilter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupFilter.Name = "GARRERIAGroupBox4";
			this.groupFilter.Size = new System.Drawing.Size(400, 284);
			this.groupFilter.TabIndex = 8;
			this.groupFilter.Text = "By Period";
			// 
			// listView1
			// 
			this.employeeListView.CheckBoxes = true;
			this.employeeListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.employeeListView.FullRowSelect = true;
			this.employeeListView.GridLines = true;
			this.employeeListView.HideSelection = false;
			this.employeeListView.Location = new System.Drawing.Point(2, 18);
			this.employeeListView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.employeeListView.Name = "listView1";
			this.employeeListView.ShadeColor = System.Drawing.Color.WhiteSmoke;
			this.employeeListView.Size = new System.Drawing.Size(396, 264);
			this.employeeListView.SortOrder = false;
			this.employeeListView.TabIndex = 163;
			this.employeeListView.UseCompatibleStateImageBehavior = false;
			this.employeeListView.View = System.Windows.Forms.View.Details;
			// 
			// GARRERIAGroupBox5
			// 
			this.groupList.Dock = System.Windows.Forms.DockStyle.Right;
			this.groupList.Location = new System.Drawing.Point(582, 0);
			this.groupList.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupList.Name = "GARRERIAGroupBox5";
			this.groupList.Size = new System.Drawing.Size(219, 436);
			this.groupList.TabIndex = 309;
			this.groupList.Text = "Select Option";
			// 
			// GARRERIAShadowPanel1
			// 
			this.shadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.shadowPanel.Appearance.Options.UseBackColor = true;
			this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
			this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.shadowPanel.Controls.Add(this.shadowBottom);
			this.shadowPanel.Controls.Add(this.moveUpButton);
			this.shadowPanel.Controls.Add(this.actionButton);
			this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.shadowPanel.Location = new System.Drawing.Point(2, 18);
			this.shadowPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.shadowPanel.Name = "GARRERIAShadowPanel1";
			this.shadowPanel.NoBorderColor = false;
			this.shadowPanel.ShowCaption = false;
			this.shadowPanel.Size = new System.Drawing.Size(215, 380);
			this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
			this.shadowPanel.TabIndex = 306;
			// 
			// GARRERIAShadowPanel2
			// 
			this.shadowBottom.BorderColor = System.Drawing.Color.Empty;
			this.shadowBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.shadowBottom.Controls.Add(this.deselectButton);
			this.shadowBottom.Controls.Add(this.radioEnrolled);
			this.shadowBottom.Controls.Add(this.deviceRadioButton);
			this.shadowBottom.Dock = System.Windows.Forms.DockStyle.Top;
			this.shadowBottom.Location = new System.Drawing.Point(2, 2);
			this.shadowBottom.Name = "GARRERIAShadowPanel2";
			this.shadowBottom.NoBorderColor = false;
			this.shadowBottom.ShowCaption = false;
			this.shadowBottom.Size = new System.Drawing.Size(215, 137);
			this.shadowBottom.SkinBackColor = System.Drawing.SystemColors.Control;
			this.shadowBottom.TabIndex = 307;
			this.shadowBottom.Text = "GARRERIAShadowPanel2";
			// 
			// btnExportCheck
			// 
			this.deselectButton.HelpText = "";
			this.deselectButton.Image = ((System.Drawing.Image)(resources.GetObject("btnExportCheck.Image")));
			this.deselectButton.Location = new System.Drawing.Point(19, 55);
			this.deselectButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.deselectButton.Name = "btnExportCheck";
			this.deselectButton.Size = new System.Drawing.Size(161, 22);
			this.deselectButton.TabIndex = 2;
			this.deselectButton.Text = "Export Check";
			this.deselectButton.Click += new System.EventHandler(this.EnrollFinger);
			// 
			// rbEmp
			// 
			this.radioEnrolled.AutoSize = true;
			this.radioEnrolled.HelpText = "";
			this.radioEnrolled.Location = new System.Drawing.Point(18, 34);
			this.radioEnrolled.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.radioEnrolled.Name = "rbEmp";
			this.radioEnrolled.Size = new System.Drawing.Size(101, 17);
			this.radioEnrolled.TabIndex = 306;
			this.radioEnrolled.TabStop = false;
			this.radioEnrolled.Text = "By Employee";
			this.radioEnrolled.UseVisualStyleBackColor = true;
			// 
			// rbDate
			// 
			this.deviceRadioButton.AutoSize = true;
			this.deviceRadioButton.HelpText = "";
			this.deviceRadioButton.Location = new System.Drawing.Point(18, 13);
			this.deviceRadioButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.deviceRadioButton.Name = "rbDate";
			this.deviceRadioButton.Size = new System.Drawing.Size(76, 17);
			this.deviceRadioButton.TabIndex = 305;
			this.deviceRadioButton.TabStop = false;
			this.deviceRadioButton.Text = "By Period";
			this.deviceRadioButton.UseVisualStyleBackColor = true;
			// 
			// btnAssignWorkShift
			// 
			this.moveUpButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.moveUpButton.HelpText = "";
			this.moveUpButton.Location = new System.Drawing.Point(2, 356);
			this.moveUpButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.moveUpButton.Name = "btnAssignWorkShift";
			this.moveUpButton.Size = new System.Drawing.Size(211, 22);
			this.moveUpButton.TabIndex = 10;
			this.moveUpButton.Text = "Auto Assign WorkShift";
			this.moveUpButton.ToolTip = "Insert Auto and Initial WorkShift";
			this.moveUpButton.Click += new System.EventHandler(this.CleanTempFingerData);
			// 
			// btnViewSummary
			// 
			this.actionButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.actionButton.HelpText = "";
			this.actionButton.Location = new System.Drawing.Point(19, 55);
			this.actionButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.actionButton.Name = "btnViewSummary";
			this.actionButton.Size = new System.Drawing.Size(161, 22);
			this.actionButton.TabIndex = 307;
			this.actionButton.Text = "View Summary";
			this.actionButton.Click += new System.EventHandler(this.ToggleEditMode);
			// 
			// split
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter.Location = new System.Drawing.Point(392, 152);
			this.splitter.Name = "split";
			this.splitter.Size = new System.Drawing.Size(8, 284);
			this.splitter.TabIndex = 310;
			this.splitter.TabStop = false;
			// 
			// FrmHr_Employee_FingerData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(803, 440);
			this.Controls.Add(this.shadowPanel);
			this.Controls.Add(this.groupList);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "FrmHr_Employee_FingerData";
			this.Text = "FrmHr_Employee_FingerData";
			this.Controls.SetChildIndex(this.groupTop, 0);
			this.Controls.SetChildIndex(this.groupBox, 0);
			this.Controls.SetChildIndex(this.groupList, 0);
			this.Controls.SetChildIndex(this.shadowPanel, 0);
			this.Controls.SetChildIndex(this.groupGrid, 0);
			((System.ComponentModel.ISupportInitialize)this.groupGrid).EndInit();
			this.groupGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupBox).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupTop).EndInit();
			((System.ComponentModel.ISupportInitialize)this.groupEnroll).EndInit();
			this.groupEnroll.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupDateRange).EndInit();
			this.groupDateRange.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupTree).EndInit();
			this.groupTree.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupOptions).EndInit();
			this.groupOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupFilter).EndInit();
			this.groupFilter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupList).EndInit();
			((System.ComponentModel.ISupportInitialize)this.shadowPanel).EndInit();
			this.shadowPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.shadowBottom).EndInit();
			this.shadowBottom.ResumeLayout(false);
			this.shadowBottom.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
