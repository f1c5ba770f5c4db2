/*
 * Builds the form's filter buttons, combos and numerics in a group box, and twenty labels in a
 * docked panel, then wires their events to handlers.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using Resources;
#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan : FrmDataEditList
    {
        /// <summary>
        /// Layout is suspended before any property is set and resumed container by container at the
        /// end, so each control is laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(System.Type.GetTypeFromHandle(ShiftPlanHandle.GetTypeHandle()));
            this.filterGroupBox = new GARRERIAGroupBox();
            this.importButton = new GARRERIAButton();
            this.applyButton = new GARRERIAButton();
            this.sheetCombo = new GARRERIAComboCom();
            this.exportButton = new GARRERIAButton();
            this.employeeCombo = new GARRERIASingleComboCom();
            this.departmentCombo = new GARRERIAComboCom();
            this.monthNumeric = new GARRERIANumericCom();
            this.endNumeric = new GARRERIANumericCom();
            this.shiftCombo = new GARRERIAComboCom();
            this.printButton = new GARRERIAButton();
            this.searchButton = new GARRERIAButton();
            this.filterButton = new GARRERIAButton();
            this.shadowPanel = new GARRERIAShadowPanel();
            this.ShiftLabel20 = new GARRERIALabel();
            this.ShiftLabel19 = new GARRERIALabel();
            this.ShiftLabel18 = new GARRERIALabel();
            this.ShiftLabel17 = new GARRERIALabel();
            this.ShiftLabel16 = new GARRERIALabel();
            this.ShiftLabel15 = new GARRERIALabel();
            this.ShiftLabel14 = new GARRERIALabel();
            this.ShiftLabel13 = new GARRERIALabel();
            this.ShiftLabel12 = new GARRERIALabel();
            this.ShiftLabel11 = new GARRERIALabel();
            this.ShiftLabel10 = new GARRERIALabel();
            this.ShiftLabel9 = new GARRERIALabel();
            this.ShiftLabel8 = new GARRERIALabel();
            this.ShiftLabel7 = new GARRERIALabel();
            this.ShiftLabel6 = new GARRERIALabel();
            this.ShiftLabel5 = new GARRERIALabel();
            this.ShiftLabel4 = new GARRERIALabel();
            this.ShiftLabel3 = new GARRERIALabel();
            this.ShiftLabel2 = new GARRERIALabel();
            this.ShiftLabel1 = new GARRERIALabel();
            this.dockPanelControl = new GARRERIADockPanelControl();
            this.dockPanel = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockContainer = new DevExpress.XtraBars.Docking.ControlContainer();
            this.saveButton = new GARRERIAButton();
            this.cancelButton = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).BeginInit();
            this.filterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.shadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).BeginInit();
            this.dockPanel.SuspendLayout();
            this.dockContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(315680) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(315684), IntConstants.ReadInt(315688));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(315692), IntConstants.ReadInt(315696));
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = IntConstants.ReadInt(315700) != 0;
            this.groupBox.Controls.Add(this.filterGroupBox);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.ReadInt(315704);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(315708), IntConstants.ReadInt(315712));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(315716), IntConstants.ReadInt(315720));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(315724), IntConstants.ReadInt(315728));
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(315732), IntConstants.ReadInt(315736));
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.cancelButton);
            this.filterGroupBox.Controls.Add(this.saveButton);
            this.filterGroupBox.Controls.Add(this.importButton);
            this.filterGroupBox.Controls.Add(this.applyButton);
            this.filterGroupBox.Controls.Add(this.sheetCombo);
            this.filterGroupBox.Controls.Add(this.exportButton);
            this.filterGroupBox.Controls.Add(this.employeeCombo);
            this.filterGroupBox.Controls.Add(this.departmentCombo);
            this.filterGroupBox.Controls.Add(this.monthNumeric);
            this.filterGroupBox.Controls.Add(this.endNumeric);
            this.filterGroupBox.Controls.Add(this.shiftCombo);
            this.filterGroupBox.Controls.Add(this.printButton);
            this.filterGroupBox.Controls.Add(this.searchButton);
            this.filterGroupBox.Controls.Add(this.filterButton);
            this.filterGroupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.ReadInt(315740);
            this.filterGroupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(315744), IntConstants.ReadInt(315748));
            this.filterGroupBox.Name = StringTable.Get(672563);
            this.filterGroupBox.ShowCaption = IntConstants.ReadInt(315752) != 0;
            this.filterGroupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(315756), IntConstants.ReadInt(315760));
            this.filterGroupBox.TabIndex = IntConstants.ReadInt(315764);
            this.filterGroupBox.Text = StringTable.Get(58906);
            this.toolTipController.SetTitle(this.filterGroupBox, StringTable.Get(672582));
            this.toolTipController.SetToolTip(this.filterGroupBox, StringTable.Get(672607));
            // 
            // importButton
            // 
            this.importButton.HelpText = "";
            this.importButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(673079)));
            this.importButton.Location = new System.Drawing.Point(IntConstants.ReadInt(315768), IntConstants.ReadInt(315772));
            this.importButton.Name = StringTable.Get(673118);
            this.importButton.Size = new System.Drawing.Size(IntConstants.ReadInt(315776), IntConstants.ReadInt(315780));
            this.importButton.TabIndex = IntConstants.ReadInt(315784);
            this.importButton.Text = StringTable.Get(673145);
            this.importButton.ToolTip = StringTable.Get(673158);
            this.importButton.Click += new System.EventHandler(this.CountShiftClick);
            // 
            // applyButton
            // 
            this.applyButton.HelpText = "";
            this.applyButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(293178)));
            this.applyButton.Location = new System.Drawing.Point(IntConstants.ReadInt(315788), IntConstants.ReadInt(315792));
            this.applyButton.Name = StringTable.Get(293227);
            this.applyButton.Size = new System.Drawing.Size(IntConstants.ReadInt(315796), IntConstants.ReadInt(315800));
            this.applyButton.TabIndex = IntConstants.ReadInt(315804);
            this.applyButton.Text = StringTable.Get(61853);
            this.applyButton.Click += new System.EventHandler(this.ImportShiftPlan);
            // 
            // sheetCombo
            // 
            this.sheetCombo.BackColor = System.Drawing.Color.Transparent;
            this.sheetCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.sheetCombo.HelpText = "";
            this.sheetCombo.IsChanged = IntConstants.ReadInt(315808) != 0;
            this.sheetCombo.LabelLength = IntConstants.ReadInt(315812);
            this.sheetCombo.LabelText = StringTable.Get(324144);
            this.sheetCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(315816), IntConstants.ReadInt(315820));
            this.sheetCombo.Name = StringTable.Get(61622);
            this.sheetCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(315824), IntConstants.ReadInt(315828));
            this.sheetCombo.TabIndex = IntConstants.ReadInt(315832);
            this.sheetCombo.Text = StringTable.Get(324144);
            this.sheetCombo.ComboChange += new System.EventHandler(this.LoadSheetColumns);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(61647)));
            this.exportButton.Location = new System.Drawing.Point(IntConstants.ReadInt(315836), IntConstants.ReadInt(315840));
            this.exportButton.Name = StringTable.Get(61682);
            this.exportButton.Size = new System.Drawing.Size(IntConstants.ReadInt(315844), IntConstants.ReadInt(315848));
            this.exportButton.TabIndex = IntConstants.ReadInt(315852);
            this.exportButton.Text = StringTable.Get(61705);
            this.exportButton.Click += new System.EventHandler(this.BrowseFile);
            // 
            // employeeCombo
            // 
            this.employeeCombo.BackColor = System.Drawing.Color.Transparent;
            this.employeeCombo.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(315856), (System.Drawing.FontStyle)IntConstants.ReadInt(315860), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(315864), (byte)IntConstants.ReadInt(315868));
            this.employeeCombo.HelpText = "";
            this.employeeCombo.LabelLength = IntConstants.ReadInt(315872);
            this.employeeCombo.LabelText = StringTable.Get(11269);
            this.employeeCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(315876), IntConstants.ReadInt(315880));
            this.employeeCombo.Name = StringTable.Get(11292);
            this.employeeCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(315884), IntConstants.ReadInt(315888));
            this.employeeCombo.TabIndex = IntConstants.ReadInt(315892);
            this.employeeCombo.Text = StringTable.Get(11269);
            this.employeeCombo.ComboChange += new ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // departmentCombo
            // 
            this.departmentCombo.BackColor = System.Drawing.Color.Transparent;
            this.departmentCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.departmentCombo.HelpText = "";
            this.departmentCombo.IsChanged = IntConstants.ReadInt(315896) != 0;
            this.departmentCombo.LabelLength = IntConstants.ReadInt(315900);
            this.departmentCombo.LabelText = StringTable.Get(29850);
            this.departmentCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(315904), IntConstants.ReadInt(315908));
            this.departmentCombo.Name = StringTable.Get(762320);
            this.departmentCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(315912), IntConstants.ReadInt(315916));
            this.departmentCombo.TabIndex = IntConstants.ReadInt(315920);
            this.departmentCombo.Text = StringTable.Get(29850);
            this.departmentCombo.ComboChange += new System.EventHandler(this.OnFormLoad);
            // 
            // monthNumeric
            // 
            this.monthNumeric.BackColor = System.Drawing.Color.Transparent;
            this.monthNumeric.HelpText = "";
            this.monthNumeric.IsChanged = IntConstants.ReadInt(315924) != 0;
            this.monthNumeric.LabelLength = IntConstants.ReadInt(315928);
            this.monthNumeric.LabelText = StringTable.Get(188169);
            this.monthNumeric.Location = new System.Drawing.Point(IntConstants.ReadInt(315932), IntConstants.ReadInt(315936));
            this.monthNumeric.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(315940)));
            this.monthNumeric.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(315944)));
            this.monthNumeric.Name = StringTable.Get(11244);
            this.monthNumeric.Size = new System.Drawing.Size(IntConstants.ReadInt(315948), IntConstants.ReadInt(315952));
            this.monthNumeric.TabIndex = IntConstants.ReadInt(315956);
            this.monthNumeric.Text = StringTable.Get(188169);
            // 
            // endNumeric
            // 
            this.endNumeric.BackColor = System.Drawing.Color.Transparent;
            this.endNumeric.HelpText = "";
            this.endNumeric.IsChanged = IntConstants.ReadInt(315960) != 0;
            this.endNumeric.LabelLength = IntConstants.ReadInt(315964);
            this.endNumeric.LabelText = StringTable.Get(188184);
            this.endNumeric.Location = new System.Drawing.Point(IntConstants.ReadInt(315968), IntConstants.ReadInt(315972));
            this.endNumeric.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(315976)));
            this.endNumeric.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(315980)));
            this.endNumeric.Name = StringTable.Get(11204);
            this.endNumeric.Size = new System.Drawing.Size(IntConstants.ReadInt(315984), IntConstants.ReadInt(315988));
            this.endNumeric.TabIndex = IntConstants.ReadInt(315992);
            this.endNumeric.Text = StringTable.Get(188184);
            // 
            // shiftCombo
            // 
            this.shiftCombo.BackColor = System.Drawing.Color.Transparent;
            this.shiftCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.shiftCombo.HelpText = "";
            this.shiftCombo.IsChanged = IntConstants.ReadInt(315996) != 0;
            this.shiftCombo.LabelLength = IntConstants.ReadInt(316000);
            this.shiftCombo.LabelText = StringTable.Get(305161);
            this.shiftCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(316004), IntConstants.ReadInt(316008));
            this.shiftCombo.Name = StringTable.Get(670646);
            this.shiftCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(316012), IntConstants.ReadInt(316016));
            this.shiftCombo.TabIndex = IntConstants.ReadInt(316020);
            this.shiftCombo.Text = StringTable.Get(305161);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(673221)));
            this.printButton.Location = new System.Drawing.Point(IntConstants.ReadInt(316024), IntConstants.ReadInt(316028));
            this.printButton.Name = StringTable.Get(673270);
            this.printButton.Size = new System.Drawing.Size(IntConstants.ReadInt(316032), IntConstants.ReadInt(316036));
            this.printButton.TabIndex = IntConstants.ReadInt(316040);
            this.printButton.Text = StringTable.Get(673307);
            this.printButton.Click += new System.EventHandler(this.OnFormLoaded);
            // 
            // searchButton
            // 
            this.searchButton.HelpText = "";
            this.searchButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(380235)));
            this.searchButton.Location = new System.Drawing.Point(IntConstants.ReadInt(316044), IntConstants.ReadInt(316048));
            this.searchButton.Name = StringTable.Get(380260);
            this.searchButton.Size = new System.Drawing.Size(IntConstants.ReadInt(316052), IntConstants.ReadInt(316056));
            this.searchButton.TabIndex = IntConstants.ReadInt(316060);
            this.searchButton.Text = StringTable.Get(670908);
            this.searchButton.Click += new System.EventHandler(this.ApplyShiftToSelectedRows);
            // 
            // filterButton
            // 
            this.filterButton.HelpText = "";
            this.filterButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(315006)));
            this.filterButton.Location = new System.Drawing.Point(IntConstants.ReadInt(316064), IntConstants.ReadInt(316068));
            this.filterButton.Name = StringTable.Get(315033);
            this.filterButton.Size = new System.Drawing.Size(IntConstants.ReadInt(316072), IntConstants.ReadInt(316076));
            this.filterButton.TabIndex = IntConstants.ReadInt(316080);
            this.filterButton.Text = StringTable.Get(289862);
            this.filterButton.ToolTip = StringTable.Get(315048);
            this.filterButton.Click += new System.EventHandler(this.LockButtonClick);
            // 
            // shadowPanel
            // 
            this.shadowPanel.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.Appearance.Options.UseBackColor = IntConstants.ReadInt(316084) != 0;
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(316088);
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
            this.shadowPanel.Controls.Add(this.ShiftLabel9);
            this.shadowPanel.Controls.Add(this.ShiftLabel8);
            this.shadowPanel.Controls.Add(this.ShiftLabel7);
            this.shadowPanel.Controls.Add(this.ShiftLabel6);
            this.shadowPanel.Controls.Add(this.ShiftLabel5);
            this.shadowPanel.Controls.Add(this.ShiftLabel4);
            this.shadowPanel.Controls.Add(this.ShiftLabel3);
            this.shadowPanel.Controls.Add(this.ShiftLabel2);
            this.shadowPanel.Controls.Add(this.ShiftLabel1);
            this.shadowPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.ReadInt(316092);
            this.shadowPanel.Location = new System.Drawing.Point(IntConstants.ReadInt(316096), IntConstants.ReadInt(316100));
            this.shadowPanel.Name = StringTable.Get(673338);
            this.shadowPanel.NoBorderColor = IntConstants.ReadInt(316104) != 0;
            this.shadowPanel.ShowCaption = IntConstants.ReadInt(316108) != 0;
            this.shadowPanel.Size = new System.Drawing.Size(IntConstants.ReadInt(316112), IntConstants.ReadInt(316116));
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = IntConstants.ReadInt(316120);
            // 
            // ShiftLabel20
            // 
            this.ShiftLabel20.AutoSize = IntConstants.ReadInt(316124) != 0;
            this.ShiftLabel20.HelpText = "";
            this.ShiftLabel20.Location = new System.Drawing.Point(IntConstants.ReadInt(316128), IntConstants.ReadInt(316132));
            this.ShiftLabel20.Name = StringTable.Get(673369);
            this.ShiftLabel20.Size = new System.Drawing.Size(IntConstants.ReadInt(316136), IntConstants.ReadInt(316140));
            this.ShiftLabel20.TabIndex = IntConstants.ReadInt(316144);
            // 
            // ShiftLabel19
            // 
            this.ShiftLabel19.AutoSize = IntConstants.ReadInt(316148) != 0;
            this.ShiftLabel19.HelpText = "";
            this.ShiftLabel19.Location = new System.Drawing.Point(IntConstants.ReadInt(316152), IntConstants.ReadInt(316156));
            this.ShiftLabel19.Name = StringTable.Get(673396);
            this.ShiftLabel19.Size = new System.Drawing.Size(IntConstants.ReadInt(316160), IntConstants.ReadInt(316164));
            this.ShiftLabel19.TabIndex = IntConstants.ReadInt(316168);
            // 
            // ShiftLabel18
            // 
            this.ShiftLabel18.AutoSize = IntConstants.ReadInt(316172) != 0;
            this.ShiftLabel18.HelpText = "";
            this.ShiftLabel18.Location = new System.Drawing.Point(IntConstants.ReadInt(316176), IntConstants.ReadInt(316180));
            this.ShiftLabel18.Name = StringTable.Get(673423);
            this.ShiftLabel18.Size = new System.Drawing.Size(IntConstants.ReadInt(316184), IntConstants.ReadInt(316188));
            this.ShiftLabel18.TabIndex = IntConstants.ReadInt(316192);
            // 
            // ShiftLabel17
            // 
            this.ShiftLabel17.AutoSize = IntConstants.ReadInt(316196) != 0;
            this.ShiftLabel17.HelpText = "";
            this.ShiftLabel17.Location = new System.Drawing.Point(IntConstants.ReadInt(316200), IntConstants.ReadInt(316204));
            this.ShiftLabel17.Name = StringTable.Get(673450);
            this.ShiftLabel17.Size = new System.Drawing.Size(IntConstants.ReadInt(316208), IntConstants.ReadInt(316212));
            this.ShiftLabel17.TabIndex = IntConstants.ReadInt(316216);
            // 
            // ShiftLabel16
            // 
            this.ShiftLabel16.AutoSize = IntConstants.ReadInt(316220) != 0;
            this.ShiftLabel16.HelpText = "";
            this.ShiftLabel16.Location = new System.Drawing.Point(IntConstants.ReadInt(316224), IntConstants.ReadInt(316228));
            this.ShiftLabel16.Name = StringTable.Get(673477);
            this.ShiftLabel16.Size = new System.Drawing.Size(IntConstants.ReadInt(316232), IntConstants.ReadInt(316236));
            this.ShiftLabel16.TabIndex = IntConstants.ReadInt(316240);
            // 
            // ShiftLabel15
            // 
            this.ShiftLabel15.AutoSize = IntConstants.ReadInt(316244) != 0;
            this.ShiftLabel15.HelpText = "";
            this.ShiftLabel15.Location = new System.Drawing.Point(IntConstants.ReadInt(316248), IntConstants.ReadInt(316252));
            this.ShiftLabel15.Name = StringTable.Get(673504);
            this.ShiftLabel15.Size = new System.Drawing.Size(IntConstants.ReadInt(316256), IntConstants.ReadInt(316260));
            this.ShiftLabel15.TabIndex = IntConstants.ReadInt(316264);
            // 
            // ShiftLabel14
            // 
            this.ShiftLabel14.AutoSize = IntConstants.ReadInt(316268) != 0;
            this.ShiftLabel14.HelpText = "";
            this.ShiftLabel14.Location = new System.Drawing.Point(IntConstants.ReadInt(316272), IntConstants.ReadInt(316276));
            this.ShiftLabel14.Name = StringTable.Get(673531);
            this.ShiftLabel14.Size = new System.Drawing.Size(IntConstants.ReadInt(316280), IntConstants.ReadInt(316284));
            this.ShiftLabel14.TabIndex = IntConstants.ReadInt(316288);
            // 
            // ShiftLabel13
            // 
            this.ShiftLabel13.AutoSize = IntConstants.ReadInt(316292) != 0;
            this.ShiftLabel13.HelpText = "";
            this.ShiftLabel13.Location = new System.Drawing.Point(IntConstants.ReadInt(316296), IntConstants.ReadInt(316300));
            this.ShiftLabel13.Name = StringTable.Get(673558);
            this.ShiftLabel13.Size = new System.Drawing.Size(IntConstants.ReadInt(316304), IntConstants.ReadInt(316308));
            this.ShiftLabel13.TabIndex = IntConstants.ReadInt(316312);
            // 
            // ShiftLabel12
            // 
            this.ShiftLabel12.AutoSize = IntConstants.ReadInt(316316) != 0;
            this.ShiftLabel12.HelpText = "";
            this.ShiftLabel12.Location = new System.Drawing.Point(IntConstants.ReadInt(316320), IntConstants.ReadInt(316324));
            this.ShiftLabel12.Name = StringTable.Get(673585);
            this.ShiftLabel12.Size = new System.Drawing.Size(IntConstants.ReadInt(316328), IntConstants.ReadInt(316332));
            this.ShiftLabel12.TabIndex = IntConstants.ReadInt(316336);
            // 
            // ShiftLabel11
            // 
            this.ShiftLabel11.AutoSize = IntConstants.ReadInt(316340) != 0;
            this.ShiftLabel11.HelpText = "";
            this.ShiftLabel11.Location = new System.Drawing.Point(IntConstants.ReadInt(316344), IntConstants.ReadInt(316348));
            this.ShiftLabel11.Name = StringTable.Get(673612);
            this.ShiftLabel11.Size = new System.Drawing.Size(IntConstants.ReadInt(316352), IntConstants.ReadInt(316356));
            this.ShiftLabel11.TabIndex = IntConstants.ReadInt(316360);
            // 
            // ShiftLabel10
            // 
            this.ShiftLabel10.AutoSize = IntConstants.ReadInt(316364) != 0;
            this.ShiftLabel10.HelpText = "";
            this.ShiftLabel10.Location = new System.Drawing.Point(IntConstants.ReadInt(316368), IntConstants.ReadInt(316372));
            this.ShiftLabel10.Name = StringTable.Get(673639);
            this.ShiftLabel10.Size = new System.Drawing.Size(IntConstants.ReadInt(316376), IntConstants.ReadInt(316380));
            this.ShiftLabel10.TabIndex = IntConstants.ReadInt(316384);
            // 
            // ShiftLabel9
            // 
            this.ShiftLabel9.AutoSize = IntConstants.ReadInt(316388) != 0;
            this.ShiftLabel9.HelpText = "";
            this.ShiftLabel9.Location = new System.Drawing.Point(IntConstants.ReadInt(316392), IntConstants.ReadInt(316396));
            this.ShiftLabel9.Name = StringTable.Get(673666);
            this.ShiftLabel9.Size = new System.Drawing.Size(IntConstants.ReadInt(316400), IntConstants.ReadInt(316404));
            this.ShiftLabel9.TabIndex = IntConstants.ReadInt(316408);
            // 
            // ShiftLabel8
            // 
            this.ShiftLabel8.AutoSize = IntConstants.ReadInt(316412) != 0;
            this.ShiftLabel8.HelpText = "";
            this.ShiftLabel8.Location = new System.Drawing.Point(IntConstants.ReadInt(316416), IntConstants.ReadInt(316420));
            this.ShiftLabel8.Name = StringTable.Get(673691);
            this.ShiftLabel8.Size = new System.Drawing.Size(IntConstants.ReadInt(316424), IntConstants.ReadInt(316428));
            this.ShiftLabel8.TabIndex = IntConstants.ReadInt(316432);
            // 
            // ShiftLabel7
            // 
            this.ShiftLabel7.AutoSize = IntConstants.ReadInt(316436) != 0;
            this.ShiftLabel7.HelpText = "";
            this.ShiftLabel7.Location = new System.Drawing.Point(IntConstants.ReadInt(316440), IntConstants.ReadInt(316444));
            this.ShiftLabel7.Name = StringTable.Get(673716);
            this.ShiftLabel7.Size = new System.Drawing.Size(IntConstants.ReadInt(316448), IntConstants.ReadInt(316452));
            this.ShiftLabel7.TabIndex = IntConstants.ReadInt(316456);
            // 
            // ShiftLabel6
            // 
            this.ShiftLabel6.AutoSize = IntConstants.ReadInt(316460) != 0;
            this.ShiftLabel6.HelpText = "";
            this.ShiftLabel6.Location = new System.Drawing.Point(IntConstants.ReadInt(316464), IntConstants.ReadInt(316468));
            this.ShiftLabel6.Name = StringTable.Get(673741);
            this.ShiftLabel6.Size = new System.Drawing.Size(IntConstants.ReadInt(316472), IntConstants.ReadInt(316476));
            this.ShiftLabel6.TabIndex = IntConstants.ReadInt(316480);
            // 
            // ShiftLabel5
            // 
            this.ShiftLabel5.AutoSize = IntConstants.ReadInt(316484) != 0;
            this.ShiftLabel5.HelpText = "";
            this.ShiftLabel5.Location = new System.Drawing.Point(IntConstants.ReadInt(316488), IntConstants.ReadInt(316492));
            this.ShiftLabel5.Name = StringTable.Get(673766);
            this.ShiftLabel5.Size = new System.Drawing.Size(IntConstants.ReadInt(316496), IntConstants.ReadInt(316500));
            this.ShiftLabel5.TabIndex = IntConstants.ReadInt(316504);
            // 
            // ShiftLabel4
            // 
            this.ShiftLabel4.AutoSize = IntConstants.ReadInt(316508) != 0;
            this.ShiftLabel4.HelpText = "";
            this.ShiftLabel4.Location = new System.Drawing.Point(IntConstants.ReadInt(316512), IntConstants.ReadInt(316516));
            this.ShiftLabel4.Name = StringTable.Get(673791);
            this.ShiftLabel4.Size = new System.Drawing.Size(IntConstants.ReadInt(316520), IntConstants.ReadInt(316524));
            this.ShiftLabel4.TabIndex = IntConstants.ReadInt(316528);
            // 
            // ShiftLabel3
            // 
            this.ShiftLabel3.AutoSize = IntConstants.ReadInt(316532) != 0;
            this.ShiftLabel3.HelpText = "";
            this.ShiftLabel3.Location = new System.Drawing.Point(IntConstants.ReadInt(316536), IntConstants.ReadInt(316540));
            this.ShiftLabel3.Name = StringTable.Get(673816);
            this.ShiftLabel3.Size = new System.Drawing.Size(IntConstants.ReadInt(316544), IntConstants.ReadInt(316548));
            this.ShiftLabel3.TabIndex = IntConstants.ReadInt(316552);
            // 
            // ShiftLabel2
            // 
            this.ShiftLabel2.AutoSize = IntConstants.ReadInt(316556) != 0;
            this.ShiftLabel2.HelpText = "";
            this.ShiftLabel2.Location = new System.Drawing.Point(IntConstants.ReadInt(316560), IntConstants.ReadInt(316564));
            this.ShiftLabel2.Name = StringTable.Get(673841);
            this.ShiftLabel2.Size = new System.Drawing.Size(IntConstants.ReadInt(316568), IntConstants.ReadInt(316572));
            this.ShiftLabel2.TabIndex = IntConstants.ReadInt(316576);
            // 
            // ShiftLabel1
            // 
            this.ShiftLabel1.AutoSize = IntConstants.ReadInt(316580) != 0;
            this.ShiftLabel1.HelpText = "";
            this.ShiftLabel1.Location = new System.Drawing.Point(IntConstants.ReadInt(316584), IntConstants.ReadInt(316588));
            this.ShiftLabel1.Name = StringTable.Get(673866);
            this.ShiftLabel1.Size = new System.Drawing.Size(IntConstants.ReadInt(316592), IntConstants.ReadInt(316596));
            this.ShiftLabel1.TabIndex = IntConstants.ReadInt(316600);
            // 
            // dockPanelControl
            // 
            this.dockPanelControl.Form = this;
            DevExpress.XtraBars.Docking.DockPanelCollection rootPanels = this.dockPanelControl.RootPanels;
            DevExpress.XtraBars.Docking.DockPanel[] panels = DockPanelArrayFactory.CreateDockPanels(IntConstants.ReadInt(316604));
            panels[IntConstants.ReadInt(316608)] = this.dockPanel;
            rootPanels.AddRange(panels);
            DevExpress.XtraBars.Docking.Helpers.StringUniqueCollection topZIndexControls = this.dockPanelControl.TopZIndexControls;
            string[] controlNames = StringArrayFactory.CreateStringArray(IntConstants.ReadInt(316612));
            controlNames[IntConstants.ReadInt(316616)] = StringTable.Get(673891);
            controlNames[IntConstants.ReadInt(316620)] = StringTable.Get(673960);
            controlNames[IntConstants.ReadInt(316624)] = StringTable.Get(674049);
            controlNames[IntConstants.ReadInt(316628)] = StringTable.Get(674110);
            controlNames[IntConstants.ReadInt(316632)] = StringTable.Get(674195);
            topZIndexControls.AddRange(controlNames);
            // 
            // dockPanel
            // 
            this.dockPanel.Controls.Add(this.dockContainer);
            this.dockPanel.Dock = (DevExpress.XtraBars.Docking.DockingStyle)IntConstants.ReadInt(316636);
            this.dockPanel.FloatSize = new System.Drawing.Size(IntConstants.ReadInt(316640), IntConstants.ReadInt(316644));
            this.dockPanel.FloatVertical = IntConstants.ReadInt(316648) != 0;
            this.dockPanel.ID = new System.Guid(StringTable.Get(674276));
            this.dockPanel.Location = new System.Drawing.Point(IntConstants.ReadInt(316652), IntConstants.ReadInt(316656));
            this.dockPanel.Name = StringTable.Get(674349);
            this.dockPanel.OriginalSize = new System.Drawing.Size(IntConstants.ReadInt(316660), IntConstants.ReadInt(316664));
            this.dockPanel.RightToLeft = (System.Windows.Forms.RightToLeft)IntConstants.ReadInt(316668);
            this.dockPanel.Size = new System.Drawing.Size(IntConstants.ReadInt(316672), IntConstants.ReadInt(316676));
            this.dockPanel.Text = StringTable.Get(305161);
            // 
            // dockContainer
            // 
            this.dockContainer.Controls.Add(this.shadowPanel);
            this.dockContainer.Location = new System.Drawing.Point(IntConstants.ReadInt(316680), IntConstants.ReadInt(316684));
            this.dockContainer.Name = StringTable.Get(674370);
            this.dockContainer.Size = new System.Drawing.Size(IntConstants.ReadInt(316688), IntConstants.ReadInt(316692));
            this.dockContainer.TabIndex = IntConstants.ReadInt(316696);
            // 
            // saveButton
            // 
            this.saveButton.HelpText = "";
            this.saveButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(672952)));
            this.saveButton.Location = new System.Drawing.Point(IntConstants.ReadInt(316700), IntConstants.ReadInt(316704));
            this.saveButton.Name = StringTable.Get(673007);
            this.saveButton.Size = new System.Drawing.Size(IntConstants.ReadInt(316708), IntConstants.ReadInt(316712));
            this.saveButton.TabIndex = IntConstants.ReadInt(316716);
            this.saveButton.Text = StringTable.Get(673050);
            this.saveButton.Click += new System.EventHandler(this.OnFormShown);
            // 
            // cancelButton
            // 
            this.cancelButton.HelpText = "";
            this.cancelButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(672849)));
            this.cancelButton.Location = new System.Drawing.Point(IntConstants.ReadInt(316720), IntConstants.ReadInt(316724));
            this.cancelButton.Name = StringTable.Get(672892);
            this.cancelButton.Size = new System.Drawing.Size(IntConstants.ReadInt(316728), IntConstants.ReadInt(316732));
            this.cancelButton.TabIndex = IntConstants.ReadInt(316736);
            this.cancelButton.Text = StringTable.Get(672923);
            this.cancelButton.Click += new System.EventHandler(this.OpenShiftConfig);
            // 
            // FrmHr_Shift_Plan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(316740), IntConstants.ReadFloat(316744));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(316748);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(316752), IntConstants.ReadInt(316756));
            this.Controls.Add(this.dockPanel);
            this.Name = StringTable.Get(762345);
            this.Text = StringTable.Get(762345);
            this.Controls.SetChildIndex(this.dockPanel, IntConstants.ReadInt(316760));
            this.Controls.SetChildIndex(this.groupTop, IntConstants.ReadInt(316764));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.ReadInt(316768));
            this.Controls.SetChildIndex(this.groupGrid, IntConstants.ReadInt(316772));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(316776) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.ReadInt(316780) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).EndInit();
            this.filterGroupBox.ResumeLayout(IntConstants.ReadInt(316784) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.shadowPanel.ResumeLayout(IntConstants.ReadInt(316788) != 0);
            this.shadowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockPanelControl)).EndInit();
            this.dockPanel.ResumeLayout(IntConstants.ReadInt(316792) != 0);
            this.dockContainer.ResumeLayout(IntConstants.ReadInt(316796) != 0);
            this.ResumeLayout(IntConstants.ReadInt(316800) != 0);
        }
    }
}
