namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_Editlist : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Shift_Plan_Editlist));
            this.optionsGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.firstActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.secondActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.importButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.employeeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.helpButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.PeriodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.secondNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.endNumeric = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.shiftPlanCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.browseButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.ShiftLabel20 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel19 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel18 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel17 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel16 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel15 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel14 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel13 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel12 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel11 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel10 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel09 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel08 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel07 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel06 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel05 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel04 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel03 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel02 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.ShiftLabel01 = new GARRERIA.Base.Controls.GARRERIALabel();
            this.dockPanelControl = new GARRERIA.Base.Controls.GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockControlContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gridContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroupBox)).BeginInit();
            this.optionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.dockControlContainer.SuspendLayout();
            this.gridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            // 
            // groupGrid.Appearance
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(200, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.groupGrid.Size = new System.Drawing.Size(900, 703);
            // 
            // groupBox
            // 
            // 
            // groupBox.Appearance
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.optionsGroupBox);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(-2, 87);
            this.groupBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.groupBox.Size = new System.Drawing.Size(738, 618);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.split.Size = new System.Drawing.Size(5, 619);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.groupTop.Size = new System.Drawing.Size(738, 90);
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.firstActionButton);
            this.optionsGroupBox.Controls.Add(this.secondActionButton);
            this.optionsGroupBox.Controls.Add(this.refreshButton);
            this.optionsGroupBox.Controls.Add(this.importButton);
            this.optionsGroupBox.Controls.Add(this.employeeCombo);
            this.optionsGroupBox.Controls.Add(this.helpButton);
            this.optionsGroupBox.Controls.Add(this.PeriodCombo);
            this.optionsGroupBox.Controls.Add(this.secondNumeric);
            this.optionsGroupBox.Controls.Add(this.endNumeric);
            this.optionsGroupBox.Controls.Add(this.shiftPlanCombo);
            this.optionsGroupBox.Controls.Add(this.printButton);
            this.optionsGroupBox.Controls.Add(this.exportButton);
            this.optionsGroupBox.Controls.Add(this.browseButton);
            this.optionsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsGroupBox.Location = new System.Drawing.Point(2, 0);
            this.optionsGroupBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.optionsGroupBox.Name = "grpMonth";
            this.optionsGroupBox.ShowCaption = false;
            this.optionsGroupBox.Size = new System.Drawing.Size(734, 618);
            this.optionsGroupBox.TabIndex = 1;
            this.optionsGroupBox.Text = "groupMonth";
            this.toolTipController.SetTitle(this.optionsGroupBox, "");
            this.toolTipController.SetToolTip(this.optionsGroupBox, "");
            // 
            // firstActionButton
            // 
            this.firstActionButton.HelpText = "";
            this.firstActionButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth12.Image")));
            this.firstActionButton.Location = new System.Drawing.Point(157, 8);
            this.firstActionButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.firstActionButton.Name = "btnMonth12";
            this.firstActionButton.Size = new System.Drawing.Size(140, 28);
            this.firstActionButton.TabIndex = 100000018;
            this.firstActionButton.Text = "T12";
            this.firstActionButton.Click += new System.EventHandler(this.ShowShiftConfigList);
            // 
            // secondActionButton
            // 
            this.secondActionButton.HelpText = "";
            this.secondActionButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth11.Image")));
            this.secondActionButton.Location = new System.Drawing.Point(6, 282);
            this.secondActionButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.secondActionButton.Name = "btnMonth11";
            this.secondActionButton.Size = new System.Drawing.Size(140, 28);
            this.secondActionButton.TabIndex = 100000015;
            this.secondActionButton.Text = "T11";
            // 
            // refreshButton
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth10.Image")));
            this.refreshButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.refreshButton.Location = new System.Drawing.Point(307, 8);
            this.refreshButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.refreshButton.Name = "btnMonth10";
            this.refreshButton.Size = new System.Drawing.Size(140, 28);
            this.refreshButton.TabIndex = 100000017;
            this.refreshButton.Text = "T10";
            this.refreshButton.ToolTip = "";
            this.refreshButton.Click += new System.EventHandler(this.CountShifts);
            // 
            // importButton
            // 
            this.importButton.HelpText = "";
            this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth9.Image")));
            this.importButton.Location = new System.Drawing.Point(157, 282);
            this.importButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.importButton.Name = "btnMonth9";
            this.importButton.Size = new System.Drawing.Size(140, 28);
            this.importButton.TabIndex = 100000014;
            this.importButton.Text = "T09";
            this.importButton.Click += new System.EventHandler(this.ImportExcelData);
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.employeeCombo.HelpText = "";
            this.employeeCombo.IsChanged = true;
            this.employeeCombo.LabelLength = 130;
            this.employeeCombo.LabelText = "APP_YEAR";
            this.employeeCombo.Location = new System.Drawing.Point(2, 15);
            this.employeeCombo.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.employeeCombo.Name = "cboYear";
            this.employeeCombo.Size = new System.Drawing.Size(495, 50);
            this.employeeCombo.TabIndex = 1;
            this.employeeCombo.Text = "APP_YEAR";
            this.employeeCombo.ComboChange += new System.EventHandler(this.LoadExcelSheet);
            // 
            // helpButton
            // 
            this.helpButton.HelpText = "";
            this.helpButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth8.Image")));
            this.helpButton.Location = new System.Drawing.Point(6, 245);
            this.helpButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.helpButton.Name = "btnMonth8";
            this.helpButton.Size = new System.Drawing.Size(140, 28);
            this.helpButton.TabIndex = 100000009;
            this.helpButton.Text = "T08";
            this.helpButton.Click += new System.EventHandler(this.BrowseImportFile);
            // 
            // PeriodCombo
            // 
            this.PeriodCombo.BackColor = System.Drawing.Color.Transparent;
            this.PeriodCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PeriodCombo.HelpText = "";
            this.PeriodCombo.LabelText = "APP_SHIFTGROUP";
            this.PeriodCombo.Location = new System.Drawing.Point(297, 238);
            this.PeriodCombo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.PeriodCombo.Name = "cboWorkShift_ShiftGroupCode";
            this.PeriodCombo.Size = new System.Drawing.Size(495, 50);
            this.PeriodCombo.TabIndex = 100000021;
            this.PeriodCombo.Text = "APP_SHIFTGROUP";
            this.PeriodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // secondNumeric
            // 
            this.secondNumeric.BackColor = System.Drawing.Color.Transparent;
            this.secondNumeric.HelpText = "";
            this.secondNumeric.IsChanged = true;
            this.secondNumeric.LabelText = "APP_TEK_SHIFT";
            this.secondNumeric.Location = new System.Drawing.Point(297, 238);
            this.secondNumeric.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.secondNumeric.Max = new decimal(new int[] {
                                        999,
                                        0,
                                        0,
                                        0});
            this.secondNumeric.Min = new decimal(new int[] {
                                        1,
                                        0,
                                        0,
                                        0});
            this.secondNumeric.Name = "udDayTime";
            this.secondNumeric.Size = new System.Drawing.Size(495, 50);
            this.secondNumeric.TabIndex = 15;
            this.secondNumeric.Text = "APP_TEK_SHIFT";
            // 
            // endNumeric
            // 
            this.endNumeric.BackColor = System.Drawing.Color.Transparent;
            this.endNumeric.HelpText = "";
            this.endNumeric.IsChanged = true;
            this.endNumeric.LabelText = "APP_NGAY_TEK";
            this.endNumeric.Location = new System.Drawing.Point(297, 201);
            this.endNumeric.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.endNumeric.Max = new decimal(new int[] {
                                        999,
                                        0,
                                        0,
                                        0});
            this.endNumeric.Min = new decimal(new int[] {
                                        1,
                                        0,
                                        0,
                                        0});
            this.endNumeric.Name = "udDayWork";
            this.endNumeric.Size = new System.Drawing.Size(495, 50);
            this.endNumeric.TabIndex = 12;
            this.endNumeric.Text = "APP_NGAY_TEK";
            // 
            // shiftPlanCombo
            // 
            this.shiftPlanCombo.BackColor = System.Drawing.Color.Transparent;
            this.shiftPlanCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.shiftPlanCombo.HelpText = "";
            this.shiftPlanCombo.IsChanged = true;
            this.shiftPlanCombo.LabelText = "APP_WORKSCHEDULE";
            this.shiftPlanCombo.Location = new System.Drawing.Point(297, 171);
            this.shiftPlanCombo.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
            this.shiftPlanCombo.Name = "cboEmployee";
            this.shiftPlanCombo.Size = new System.Drawing.Size(495, 50);
            this.shiftPlanCombo.TabIndex = 10;
            this.shiftPlanCombo.Text = "APP_WORKSCHEDULE";
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth7.Image")));
            this.printButton.Location = new System.Drawing.Point(157, 245);
            this.printButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.printButton.Name = "btnMonth7";
            this.printButton.Size = new System.Drawing.Size(140, 28);
            this.printButton.TabIndex = 100000010;
            this.printButton.Text = "T07";
            this.printButton.Click += new System.EventHandler(this.HandleNoOpEvent);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth6.Image")));
            this.exportButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.exportButton.Location = new System.Drawing.Point(307, 245);
            this.exportButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.exportButton.Name = "btnMonth6";
            this.exportButton.Size = new System.Drawing.Size(140, 28);
            this.exportButton.TabIndex = 100000011;
            this.exportButton.Text = "T06";
            this.exportButton.ToolTip = "";
            this.exportButton.Click += new System.EventHandler(this.ApplyShiftToSelectedRows);
            // 
            // browseButton
            // 
            this.browseButton.HelpText = "";
            this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject("btnMonth5.Image")));
            this.browseButton.Location = new System.Drawing.Point(457, 245);
            this.browseButton.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.browseButton.Name = "btnMonth5";
            this.browseButton.Size = new System.Drawing.Size(140, 28);
            this.browseButton.TabIndex = 100000012;
            this.browseButton.Text = "T05";
            this.browseButton.ToolTip = "";
            this.browseButton.Click += new System.EventHandler(this.OpenLockDialog);
            // 
            // shadowPanel
            // 
            this.shadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.Appearance.Options.UseBackColor = true;
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.shadowPanel.Controls.Add(this.ShiftLabel20);
            this.shadowPanel.Controls.Add(this.ShiftLabel19);
            this.shadowPanel.Controls.Add(this.ShiftLabel18);
            this.shadowPanel.Controls.Add(this.ShiftLabel17);
            this.shadowPanel.Controls.Add(this.ShiftLabel16);
            this.shadowPanel.Controls.Add(this.ShiftLabel15);
            this.shadowPanel.Controls.Add(this.ShiftLabel14);
            this.shadowPanel.Controls.Add(this.ShiftLabel13);
            this.shadowPanel.Controls.Add(this.ShiftLabel12);
            this.shadowPanel.Controls.Add(this.ShiftLabel11);
            this.shadowPanel.Controls.Add(this.ShiftLabel10);
            this.shadowPanel.Controls.Add(this.ShiftLabel09);
            this.shadowPanel.Controls.Add(this.ShiftLabel08);
            this.shadowPanel.Controls.Add(this.ShiftLabel07);
            this.shadowPanel.Controls.Add(this.ShiftLabel06);
            this.shadowPanel.Controls.Add(this.ShiftLabel05);
            this.shadowPanel.Controls.Add(this.ShiftLabel04);
            this.shadowPanel.Controls.Add(this.ShiftLabel03);
            this.shadowPanel.Controls.Add(this.ShiftLabel02);
            this.shadowPanel.Controls.Add(this.ShiftLabel01);
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel.Location = new System.Drawing.Point(2, 320);
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.shadowPanel.Name = "pnlEmpInfo";
            this.shadowPanel.NoBorderColor = true;
            this.shadowPanel.ShowCaption = false;
            this.shadowPanel.Size = new System.Drawing.Size(730, 298);
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = 1;
            // 
            // ShiftLabel20
            // 
            this.ShiftLabel20.AutoSize = true;
            this.ShiftLabel20.HelpText = "";
            this.ShiftLabel20.Location = new System.Drawing.Point(399, 64);
            this.ShiftLabel20.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel20.Name = "garreRiaLabel5";
            this.ShiftLabel20.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel20.TabIndex = 100000004;
            // 
            // ShiftLabel19
            // 
            this.ShiftLabel19.AutoSize = true;
            this.ShiftLabel19.HelpText = "";
            this.ShiftLabel19.Location = new System.Drawing.Point(258, 64);
            this.ShiftLabel19.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel19.Name = "garreRiaLabel4";
            this.ShiftLabel19.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel19.TabIndex = 100000003;
            // 
            // ShiftLabel18
            // 
            this.ShiftLabel18.AutoSize = true;
            this.ShiftLabel18.HelpText = "";
            this.ShiftLabel18.Location = new System.Drawing.Point(117, 64);
            this.ShiftLabel18.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel18.Name = "garreRiaLabel3";
            this.ShiftLabel18.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel18.TabIndex = 100000002;
            // 
            // ShiftLabel17
            // 
            this.ShiftLabel17.AutoSize = true;
            this.ShiftLabel17.HelpText = "";
            this.ShiftLabel17.Location = new System.Drawing.Point(399, 38);
            this.ShiftLabel17.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel17.Name = "garreRiaLabel2";
            this.ShiftLabel17.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel17.TabIndex = 100000001;
            // 
            // ShiftLabel16
            // 
            this.ShiftLabel16.AutoSize = true;
            this.ShiftLabel16.HelpText = "";
            this.ShiftLabel16.Location = new System.Drawing.Point(258, 38);
            this.ShiftLabel16.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel16.Name = "garreRiaLabel1";
            this.ShiftLabel16.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel16.TabIndex = 100000000;
            // 
            // ShiftLabel15
            // 
            this.ShiftLabel15.AutoSize = true;
            this.ShiftLabel15.HelpText = "";
            this.ShiftLabel15.Location = new System.Drawing.Point(399, 205);
            this.ShiftLabel15.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel15.Name = "garreRiaLabel21";
            this.ShiftLabel15.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel15.TabIndex = 99;
            // 
            // ShiftLabel14
            // 
            this.ShiftLabel14.AutoSize = true;
            this.ShiftLabel14.HelpText = "";
            this.ShiftLabel14.Location = new System.Drawing.Point(399, 246);
            this.ShiftLabel14.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel14.Name = "garreRiaLabel20";
            this.ShiftLabel14.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel14.TabIndex = 98;
            // 
            // ShiftLabel13
            // 
            this.ShiftLabel13.AutoSize = true;
            this.ShiftLabel13.HelpText = "";
            this.ShiftLabel13.Location = new System.Drawing.Point(399, 171);
            this.ShiftLabel13.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel13.Name = "garreRiaLabel19";
            this.ShiftLabel13.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel13.TabIndex = 97;
            // 
            // ShiftLabel12
            // 
            this.ShiftLabel12.AutoSize = true;
            this.ShiftLabel12.HelpText = "";
            this.ShiftLabel12.Location = new System.Drawing.Point(258, 205);
            this.ShiftLabel12.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel12.Name = "garreRiaLabel18";
            this.ShiftLabel12.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel12.TabIndex = 96;
            // 
            // ShiftLabel11
            // 
            this.ShiftLabel11.AutoSize = true;
            this.ShiftLabel11.HelpText = "";
            this.ShiftLabel11.Location = new System.Drawing.Point(258, 246);
            this.ShiftLabel11.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel11.Name = "garreRiaLabel17";
            this.ShiftLabel11.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel11.TabIndex = 95;
            // 
            // ShiftLabel10
            // 
            this.ShiftLabel10.AutoSize = true;
            this.ShiftLabel10.HelpText = "";
            this.ShiftLabel10.Location = new System.Drawing.Point(258, 171);
            this.ShiftLabel10.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel10.Name = "garreRiaLabel16";
            this.ShiftLabel10.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel10.TabIndex = 94;
            // 
            // ShiftLabel09
            // 
            this.ShiftLabel09.AutoSize = true;
            this.ShiftLabel09.HelpText = "";
            this.ShiftLabel09.Location = new System.Drawing.Point(117, 246);
            this.ShiftLabel09.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel09.Name = "garreRiaLabel15";
            this.ShiftLabel09.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel09.TabIndex = 93;
            // 
            // ShiftLabel08
            // 
            this.ShiftLabel08.AutoSize = true;
            this.ShiftLabel08.HelpText = "";
            this.ShiftLabel08.Location = new System.Drawing.Point(117, 133);
            this.ShiftLabel08.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel08.Name = "garreRiaLabel14";
            this.ShiftLabel08.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel08.TabIndex = 92;
            // 
            // ShiftLabel07
            // 
            this.ShiftLabel07.AutoSize = true;
            this.ShiftLabel07.HelpText = "";
            this.ShiftLabel07.Location = new System.Drawing.Point(117, 102);
            this.ShiftLabel07.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel07.Name = "garreRiaLabel13";
            this.ShiftLabel07.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel07.TabIndex = 91;
            // 
            // ShiftLabel06
            // 
            this.ShiftLabel06.AutoSize = true;
            this.ShiftLabel06.HelpText = "";
            this.ShiftLabel06.Location = new System.Drawing.Point(117, 171);
            this.ShiftLabel06.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel06.Name = "garreRiaLabel12";
            this.ShiftLabel06.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel06.TabIndex = 90;
            // 
            // ShiftLabel05
            // 
            this.ShiftLabel05.AutoSize = true;
            this.ShiftLabel05.HelpText = "";
            this.ShiftLabel05.Location = new System.Drawing.Point(117, 205);
            this.ShiftLabel05.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel05.Name = "garreRiaLabel11";
            this.ShiftLabel05.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel05.TabIndex = 89;
            // 
            // ShiftLabel04
            // 
            this.ShiftLabel04.AutoSize = true;
            this.ShiftLabel04.HelpText = "";
            this.ShiftLabel04.Location = new System.Drawing.Point(117, 38);
            this.ShiftLabel04.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel04.Name = "garreRiaLabel10";
            this.ShiftLabel04.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel04.TabIndex = 88;
            // 
            // ShiftLabel03
            // 
            this.ShiftLabel03.AutoSize = true;
            this.ShiftLabel03.HelpText = "";
            this.ShiftLabel03.Location = new System.Drawing.Point(258, 102);
            this.ShiftLabel03.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel03.Name = "ShiftLabel03";
            this.ShiftLabel03.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel03.TabIndex = 87;
            // 
            // ShiftLabel02
            // 
            this.ShiftLabel02.AutoSize = true;
            this.ShiftLabel02.HelpText = "";
            this.ShiftLabel02.Location = new System.Drawing.Point(258, 133);
            this.ShiftLabel02.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel02.Name = "ShiftLabel02";
            this.ShiftLabel02.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel02.TabIndex = 86;
            // 
            // ShiftLabel01
            // 
            this.ShiftLabel01.AutoSize = true;
            this.ShiftLabel01.HelpText = "";
            this.ShiftLabel01.Location = new System.Drawing.Point(399, 102);
            this.ShiftLabel01.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.ShiftLabel01.Name = "ShiftLabel01";
            this.ShiftLabel01.Size = new System.Drawing.Size(13, 13);
            this.ShiftLabel01.TabIndex = 85;
            // 
            // dockPanelControl
            // 
            this.dockPanelControl.Form = this;
            this.dockPanelControl.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
                                        this.dockPanel});
            this.dockPanelControl.TopZIndexControls.AddRange(new string[] {
                                        "DevExpress.XtraBars.BarDockControl",
                                        "System.Windows.Forms.StatusBar",
                                        "System.Windows.Forms.MenuStrip",
                                        "DevExpress.XtraBars.StandaloneBarDockControl",
                                        "System.Windows.Forms.StatusStrip"});
            // 
            // dockPanel
            // 
            this.dockPanel.Controls.Add(this.dockControlContainer);
            this.dockPanel.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanel.FloatSize = new System.Drawing.Size(352, 200);
            this.dockPanel.FloatVertical = true;
            this.dockPanel.ID = new System.Guid("480a767f-504e-4b2a-bce7-74ea71f4fefd");
            this.dockPanel.Location = new System.Drawing.Point(0, 0);
            this.dockPanel.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.dockPanel.Name = "xtraWorkShift_ShiftGroup";
            this.dockPanel.OriginalSize = new System.Drawing.Size(200, 200);
            this.dockPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dockPanel.Size = new System.Drawing.Size(200, 712);
            this.dockPanel.Text = "APP_WORKSCHEDULE";
            // 
            // dockControlContainer
            // 
            this.dockControlContainer.Controls.Add(this.shadowPanel);
            this.dockControlContainer.Location = new System.Drawing.Point(0, 0);
            this.dockControlContainer.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.dockControlContainer.Name = "dockPanelControl1_Container";
            this.dockControlContainer.Size = new System.Drawing.Size(732, 700);
            this.dockControlContainer.TabIndex = 0;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                        this.gridContextMenuItem});
            this.gridContextMenu.Name = "contextMenuStrip1";
            this.gridContextMenu.Size = new System.Drawing.Size(109, 28);
            // 
            // gridContextMenuItem
            // 
            this.gridContextMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteToolStripMenuItem.Image")));
            this.gridContextMenuItem.Name = "deleteToolStripMenuItem";
            this.gridContextMenuItem.Size = new System.Drawing.Size(140, 26);
            this.gridContextMenuItem.Tag = "002";
            this.gridContextMenuItem.Text = "Xoá nhóm";
            this.gridContextMenuItem.Click += new System.EventHandler(this.BulkEditSelectedRows);
            // 
            // FrmHr_Shift_Plan_Editlist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 703);
            this.Controls.Add(this.dockPanel);
            this.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.Name = "FrmHr_Shift_Plan_Editlist";
            this.Text = "FrmHr_Shift_Plan_Editlist";
            this.Controls.SetChildIndex(this.dockPanel, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroupBox)).EndInit();
            this.optionsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(false);
            this.shadowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(false);
            this.dockControlContainer.ResumeLayout(false);
            this.gridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private GARRERIA.Base.Controls.GARRERIAGroupBox optionsGroupBox;
        private GARRERIA.Base.Controls.GARRERIAButton firstActionButton;
        private GARRERIA.Base.Controls.GARRERIAButton secondActionButton;
        private GARRERIA.Base.Controls.GARRERIAButton refreshButton;
        private GARRERIA.Base.Controls.GARRERIAButton importButton;
        private GARRERIA.Base.Controls.GARRERIAComboCom employeeCombo;
        private GARRERIA.Base.Controls.GARRERIAButton helpButton;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom PeriodCombo;
        private GARRERIA.Base.Controls.GARRERIANumericCom secondNumeric;
        private GARRERIA.Base.Controls.GARRERIANumericCom endNumeric;
        private GARRERIA.Base.Controls.GARRERIAComboCom shiftPlanCombo;
        private GARRERIA.Base.Controls.GARRERIAButton printButton;
        private GARRERIA.Base.Controls.GARRERIAButton exportButton;
        private GARRERIA.Base.Controls.GARRERIAButton browseButton;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel shadowPanel;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel20;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel19;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel18;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel17;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel16;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel15;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel14;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel13;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel12;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel11;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel10;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel09;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel08;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel07;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel06;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel05;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel04;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel03;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel02;
        private GARRERIA.Base.Controls.GARRERIALabel ShiftLabel01;
        private GARRERIA.Base.Controls.GARRERIADockPanelControl dockPanelControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockControlContainer;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem gridContextMenuItem;
    }
}
