/*
 * Builds the permission form's control tree: it creates panels, buttons, grids, tab controls, a
 * tree list and a context menu, nests them inside palMain and the shadow panels, and wires clicks,
 * combo changes and tab selections to handlers elsewhere in the class. Every size, position, enum
 * and flag is read from embedded data by offset, and every name and caption comes from a string
 * table, so layout changes belong in that data.
 */
using CastHelpers;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.Base.Security
{
    public partial class FrmSec_Permission_New : FrmDataEditDetail
    {
        /// <summary>
        /// BeginInit and SuspendLayout run on each container before any property is set, and
        /// EndInit and ResumeLayout run at the end, so docking is computed once with all children
        /// present; the order of Controls.Add calls sets the docking order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSec_Permission_New));
            this.ShadowPanel = new GARRERIAShadowPanel();
            this.checkOption = new GARRERIACheckCom();
            this.collapseButton = new GARRERIAButton();
            this.adminOnlyButton = new GARRERIAButton();
            this.expandButton = new GARRERIAButton();
            this.assignButton = new GARRERIAButton();
            this.companyCombo = new GARRERIAComboCom();
            this.closeButton = new GARRERIAButton();
            this.addButton = new GARRERIAButton();
            this.editButton = new GARRERIAButton();
            this.deleteButton = new GARRERIAButton();
            this.permissionButton1 = new GARRERIAButton();
            this.cancelButton = new GARRERIAButton();
            this.permissionButton3 = new GARRERIAButton();
            this.exportButton = new GARRERIAButton();
            this.DetailGrid = new GARRERIADataGrid();
            this.mainSplitter = new System.Windows.Forms.Splitter();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerTabs = new GARRERIATabControl();
            this.treeTab = new DevExpress.XtraTab.XtraTabPage();
            this.userGroupGrid = new GARRERIADataGrid();
            this.detailSplitter = new System.Windows.Forms.Splitter();
            this.detailTabs = new GARRERIATabControl();
            this.userTab = new DevExpress.XtraTab.XtraTabPage();
            this.roleTab = new DevExpress.XtraTab.XtraTabPage();
            this.functionTypeTabs = new GARRERIATabControl();
            this.permissionTab = new DevExpress.XtraTab.XtraTabPage();
            this.detailTab = new DevExpress.XtraTab.XtraTabPage();
            this.FunctionGrid = new GARRERIADataGrid();
            this.leftPanel = new GARRERIAShadowPanel();
            this.rightPanel = new GARRERIAShadowPanel();
            this.lowerSplitter = new System.Windows.Forms.Splitter();
            this.bottomPanel = new GARRERIAShadowPanel();
            this.permissionTree = new GARRERIATreeList();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShadowPanel)).BeginInit();
            this.ShadowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowerTabs)).BeginInit();
            this.lowerTabs.SuspendLayout();
            this.treeTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userGroupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailTabs)).BeginInit();
            this.detailTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.functionTypeTabs)).BeginInit();
            this.functionTypeTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FunctionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPanel)).BeginInit();
            this.leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).BeginInit();
            this.rightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.permissionTree)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34348), EmbeddedDataReader.ReadInt32(34352), EmbeddedDataReader.ReadInt32(34356), EmbeddedDataReader.ReadInt32(34360));
            this.toolbar.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34364), EmbeddedDataReader.ReadInt32(34368));
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.mainSplitter);
            this.palMain.Controls.Add(this.FunctionGrid);
            this.palMain.Controls.Add(this.leftPanel);
            this.palMain.Controls.Add(this.functionTypeTabs);
            this.palMain.Controls.Add(this.detailTabs);
            this.palMain.Controls.Add(this.detailSplitter);
            this.palMain.Controls.Add(this.lowerTabs);
            this.palMain.Controls.Add(this.ShadowPanel);
            this.palMain.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34372));
            this.palMain.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34376), EmbeddedDataReader.ReadInt32(34380));
            // 
            // ShadowPanel
            // 
            this.ShadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.ShadowPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedDataReader.ReadInt32(34384);
            this.ShadowPanel.Controls.Add(this.checkOption);
            this.ShadowPanel.Controls.Add(this.collapseButton);
            this.ShadowPanel.Controls.Add(this.adminOnlyButton);
            this.ShadowPanel.Controls.Add(this.expandButton);
            this.ShadowPanel.Controls.Add(this.assignButton);
            this.ShadowPanel.Controls.Add(this.companyCombo);
            this.ShadowPanel.Controls.Add(this.closeButton);
            this.ShadowPanel.Controls.Add(this.addButton);
            this.ShadowPanel.Controls.Add(this.editButton);
            this.ShadowPanel.Controls.Add(this.deleteButton);
            this.ShadowPanel.Controls.Add(this.permissionButton1);
            this.ShadowPanel.Controls.Add(this.cancelButton);
            this.ShadowPanel.Controls.Add(this.permissionButton3);
            this.ShadowPanel.Controls.Add(this.exportButton);
            this.ShadowPanel.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(34388);
            this.ShadowPanel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34392), EmbeddedDataReader.ReadInt32(34396));
            this.ShadowPanel.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34400));
            this.ShadowPanel.Name = StringTable.Get(99525);
            this.ShadowPanel.NoBorderColor = EmbeddedDataReader.ReadInt32(34404) != 0;
            this.ShadowPanel.ShowCaption = EmbeddedDataReader.ReadInt32(34408) != 0;
            this.ShadowPanel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34412), EmbeddedDataReader.ReadInt32(34416));
            this.ShadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.ShadowPanel.TabIndex = EmbeddedDataReader.ReadInt32(34420);
            this.ShadowPanel.Text = StringTable.Get(99542);
            // 
            // checkOption
            // 
            this.checkOption.HelpText = "";
            this.checkOption.LabelLenght = EmbeddedDataReader.ReadInt32(34424);
            this.checkOption.LabelText = StringTable.Get(99573);
            this.checkOption.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34428), EmbeddedDataReader.ReadInt32(34432));
            this.checkOption.Name = StringTable.Get(99610);
            this.checkOption.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34436), EmbeddedDataReader.ReadInt32(34440));
            this.checkOption.TabIndex = EmbeddedDataReader.ReadInt32(34444);
            this.checkOption.Text = StringTable.Get(99573);
            this.checkOption.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            // 
            // collapseButton
            // 
            this.collapseButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34448) != 0;
            this.collapseButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34452);
            this.collapseButton.HelpText = "";
            this.collapseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(99633))));
            this.collapseButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34456), EmbeddedDataReader.ReadInt32(34460));
            this.collapseButton.Name = StringTable.Get(99662);
            this.collapseButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34464), EmbeddedDataReader.ReadInt32(34468));
            this.collapseButton.TabIndex = EmbeddedDataReader.ReadInt32(34472);
            this.collapseButton.ToolTip = StringTable.Get(99679);
            this.collapseButton.Click += new System.EventHandler(this.OpenUserGroupPermission);
            // 
            // adminOnlyButton
            // 
            this.adminOnlyButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34476) != 0;
            this.adminOnlyButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34480);
            this.adminOnlyButton.HelpText = "";
            this.adminOnlyButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34484), EmbeddedDataReader.ReadInt32(34488));
            this.adminOnlyButton.Name = StringTable.Get(99758);
            this.adminOnlyButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34492), EmbeddedDataReader.ReadInt32(34496));
            this.adminOnlyButton.TabIndex = EmbeddedDataReader.ReadInt32(34500);
            this.adminOnlyButton.Text = StringTable.Get(99779);
            this.adminOnlyButton.ToolTip = StringTable.Get(99796);
            this.adminOnlyButton.Click += new System.EventHandler(this.ToggleAllPages);
            // 
            // expandButton
            // 
            this.expandButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(34504);
            this.expandButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34508) != 0;
            this.expandButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34512);
            this.expandButton.HelpText = "";
            this.expandButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(99851))));
            this.expandButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34516), EmbeddedDataReader.ReadInt32(34520));
            this.expandButton.Name = StringTable.Get(99886);
            this.expandButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34524), EmbeddedDataReader.ReadInt32(34528));
            this.expandButton.TabIndex = EmbeddedDataReader.ReadInt32(34532);
            this.expandButton.Text = StringTable.Get(99909);
            this.expandButton.ToolTip = StringTable.Get(99926);
            this.expandButton.Click += new System.EventHandler(this.SelectMailRecipients);
            // 
            // assignButton
            // 
            this.assignButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(34536);
            this.assignButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34540) != 0;
            this.assignButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34544);
            this.assignButton.HelpText = "";
            this.assignButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(100011))));
            this.assignButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34548), EmbeddedDataReader.ReadInt32(34552));
            this.assignButton.Name = StringTable.Get(100054);
            this.assignButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34556), EmbeddedDataReader.ReadInt32(34560));
            this.assignButton.TabIndex = EmbeddedDataReader.ReadInt32(34564);
            this.assignButton.Text = StringTable.Get(100085);
            this.assignButton.ToolTip = StringTable.Get(100116);
            this.assignButton.Click += new System.EventHandler(this.AddUser);
            // 
            // companyCombo
            // 
            this.companyCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.companyCombo.HelpText = "";
            this.companyCombo.IsChanged = EmbeddedDataReader.ReadInt32(34568) != 0;
            this.companyCombo.LabelText = StringTable.Get(100191);
            this.companyCombo.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34572), EmbeddedDataReader.ReadInt32(34576));
            this.companyCombo.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34580), EmbeddedDataReader.ReadInt32(34584), EmbeddedDataReader.ReadInt32(34588), EmbeddedDataReader.ReadInt32(34592));
            this.companyCombo.Name = StringTable.Get(100212);
            this.companyCombo.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34596), EmbeddedDataReader.ReadInt32(34600));
            this.companyCombo.TabIndex = EmbeddedDataReader.ReadInt32(34604);
            this.companyCombo.Text = StringTable.Get(100191);
            this.companyCombo.ComboChange += new System.EventHandler(this.OnTypeChanged);
            // 
            // closeButton
            // 
            this.closeButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34608) != 0;
            this.closeButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34612);
            this.closeButton.HelpText = "";
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(100235))));
            this.closeButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34616), EmbeddedDataReader.ReadInt32(34620));
            this.closeButton.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34624));
            this.closeButton.Name = StringTable.Get(100288);
            this.closeButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34628), EmbeddedDataReader.ReadInt32(34632));
            this.closeButton.TabIndex = EmbeddedDataReader.ReadInt32(34636);
            this.closeButton.Text = StringTable.Get(100329);
            this.closeButton.Click += new System.EventHandler(this.RefreshPermissions);
            // 
            // addButton
            // 
            this.addButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(34640);
            this.addButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34644) != 0;
            this.addButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34648);
            this.addButton.HelpText = "";
            this.addButton.Image = global::GARRERIA.Base.Properties.Resources.add_user;
            this.addButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34652), EmbeddedDataReader.ReadInt32(34656));
            this.addButton.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34660));
            this.addButton.Name = StringTable.Get(100356);
            this.addButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34664), EmbeddedDataReader.ReadInt32(34668));
            this.addButton.TabIndex = EmbeddedDataReader.ReadInt32(34672);
            this.addButton.Text = StringTable.Get(100377);
            this.addButton.Click += new System.EventHandler(this.AddAdminUser);
            // 
            // editButton
            // 
            this.editButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(34676);
            this.editButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34680) != 0;
            this.editButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34684);
            this.editButton.HelpText = "";
            this.editButton.Image = global::GARRERIA.Base.Properties.Resources.user_blue_edit;
            this.editButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34688), EmbeddedDataReader.ReadInt32(34692));
            this.editButton.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34696));
            this.editButton.Name = StringTable.Get(100396);
            this.editButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34700), EmbeddedDataReader.ReadInt32(34704));
            this.editButton.TabIndex = EmbeddedDataReader.ReadInt32(34708);
            this.editButton.Text = StringTable.Get(100419);
            this.editButton.Click += new System.EventHandler(this.EditUser);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = (System.Windows.Forms.AnchorStyles)EmbeddedDataReader.ReadInt32(34712);
            this.deleteButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34716) != 0;
            this.deleteButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34720);
            this.deleteButton.HelpText = "";
            this.deleteButton.Image = global::GARRERIA.Base.Properties.Resources.user1_delete;
            this.deleteButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34724), EmbeddedDataReader.ReadInt32(34728));
            this.deleteButton.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34732));
            this.deleteButton.Name = StringTable.Get(100436);
            this.deleteButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34736), EmbeddedDataReader.ReadInt32(34740));
            this.deleteButton.TabIndex = EmbeddedDataReader.ReadInt32(34744);
            this.deleteButton.Text = StringTable.Get(100463);
            this.deleteButton.Click += new System.EventHandler(this.DeleteUser);
            // 
            // permissionButton1
            // 
            this.permissionButton1.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34748) != 0;
            this.permissionButton1.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34752);
            this.permissionButton1.HelpText = "";
            this.permissionButton1.Image = global::GARRERIA.Base.Properties.Resources.group_go;
            this.permissionButton1.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34756), EmbeddedDataReader.ReadInt32(34760));
            this.permissionButton1.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34764));
            this.permissionButton1.Name = StringTable.Get(100480);
            this.permissionButton1.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34768), EmbeddedDataReader.ReadInt32(34772));
            this.permissionButton1.TabIndex = EmbeddedDataReader.ReadInt32(34776);
            this.permissionButton1.Text = StringTable.Get(100513);
            this.permissionButton1.Click += new System.EventHandler(this.EditPermission);
            // 
            // cancelButton
            // 
            this.cancelButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34780) != 0;
            this.cancelButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34784);
            this.cancelButton.HelpText = "";
            this.cancelButton.Image = global::GARRERIA.Base.Properties.Resources.delete_group;
            this.cancelButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34788), EmbeddedDataReader.ReadInt32(34792));
            this.cancelButton.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34796));
            this.cancelButton.Name = StringTable.Get(100530);
            this.cancelButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34800), EmbeddedDataReader.ReadInt32(34804));
            this.cancelButton.TabIndex = EmbeddedDataReader.ReadInt32(34808);
            this.cancelButton.Text = StringTable.Get(100567);
            this.cancelButton.Click += new System.EventHandler(this.DeletePermission);
            // 
            // permissionButton3
            // 
            this.permissionButton3.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34812) != 0;
            this.permissionButton3.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34816);
            this.permissionButton3.HelpText = "";
            this.permissionButton3.Image = global::GARRERIA.Base.Properties.Resources.user_blue_edit;
            this.permissionButton3.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34820), EmbeddedDataReader.ReadInt32(34824));
            this.permissionButton3.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34828));
            this.permissionButton3.Name = StringTable.Get(100584);
            this.permissionButton3.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34832), EmbeddedDataReader.ReadInt32(34836));
            this.permissionButton3.TabIndex = EmbeddedDataReader.ReadInt32(34840);
            this.permissionButton3.Text = StringTable.Get(100617);
            this.permissionButton3.Click += new System.EventHandler(this.AddPermission);
            // 
            // exportButton
            // 
            this.exportButton.Appearance.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(34844) != 0;
            this.exportButton.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)EmbeddedDataReader.ReadInt32(34848);
            this.exportButton.HelpText = "";
            this.exportButton.Image = global::GARRERIA.Base.Properties.Resources.add_group;
            this.exportButton.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34852), EmbeddedDataReader.ReadInt32(34856));
            this.exportButton.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34860));
            this.exportButton.Name = StringTable.Get(100634);
            this.exportButton.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34864), EmbeddedDataReader.ReadInt32(34868));
            this.exportButton.TabIndex = EmbeddedDataReader.ReadInt32(34872);
            this.exportButton.Text = StringTable.Get(100665);
            this.exportButton.Click += new System.EventHandler(this.OnUserGroupEditClick);
            // 
            // DetailGrid
            // 
            this.DetailGrid.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(34876);
            this.DetailGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34880));
            this.DetailGrid.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34884), EmbeddedDataReader.ReadInt32(34888));
            this.DetailGrid.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34892));
            this.DetailGrid.Name = StringTable.Get(100682);
            this.DetailGrid.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34896), EmbeddedDataReader.ReadInt32(34900));
            this.DetailGrid.TabIndex = EmbeddedDataReader.ReadInt32(34904);
            // 
            // mainSplitter
            // 
            this.mainSplitter.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(34908);
            this.mainSplitter.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34912), EmbeddedDataReader.ReadInt32(34916));
            this.mainSplitter.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34920));
            this.mainSplitter.Name = StringTable.Get(100699);
            this.mainSplitter.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34924), EmbeddedDataReader.ReadInt32(34928));
            this.mainSplitter.TabIndex = EmbeddedDataReader.ReadInt32(34932);
            this.mainSplitter.TabStop = EmbeddedDataReader.ReadInt32(34936) != 0;
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34940), EmbeddedDataReader.ReadInt32(34944));
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem});
            this.gridContextMenu.Name = StringTable.Get(100730);
            this.gridContextMenu.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34956), EmbeddedDataReader.ReadInt32(34960));
            this.gridContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.BatchEditColumn);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(100759))));
            this.copyMenuItem.Name = StringTable.Get(97905);
            this.copyMenuItem.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34964), EmbeddedDataReader.ReadInt32(34968));
            this.copyMenuItem.Tag = StringTable.Get(100806);
            this.copyMenuItem.Text = StringTable.Get(100817);
            // 
            // lowerTabs
            // 
            this.lowerTabs.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(34972);
            this.lowerTabs.HeaderAutoFill = (DevExpress.Utils.DefaultBoolean)EmbeddedDataReader.ReadInt32(34976);
            this.lowerTabs.HeaderLocation = (DevExpress.XtraTab.TabHeaderLocation)EmbeddedDataReader.ReadInt32(34980);
            this.lowerTabs.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(34984), EmbeddedDataReader.ReadInt32(34988));
            this.lowerTabs.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(34992));
            this.lowerTabs.Name = StringTable.Get(100852);
            this.lowerTabs.SelectedTabPage = this.treeTab;
            this.lowerTabs.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(34996), EmbeddedDataReader.ReadInt32(35000));
            this.lowerTabs.TabIndex = EmbeddedDataReader.ReadInt32(35004);
            this.lowerTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.treeTab});
            // 
            // treeTab
            // 
            this.treeTab.Controls.Add(this.userGroupGrid);
            this.treeTab.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35016));
            this.treeTab.Name = StringTable.Get(100869);
            this.treeTab.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35020), EmbeddedDataReader.ReadInt32(35024));
            this.treeTab.Text = StringTable.Get(100888);
            // 
            // userGroupGrid
            // 
            this.userGroupGrid.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35028);
            this.userGroupGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35032));
            this.userGroupGrid.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35036), EmbeddedDataReader.ReadInt32(35040));
            this.userGroupGrid.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35044));
            this.userGroupGrid.Name = StringTable.Get(100913);
            this.userGroupGrid.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35048), EmbeddedDataReader.ReadInt32(35052));
            this.userGroupGrid.TabIndex = EmbeddedDataReader.ReadInt32(35056);
            // 
            // detailSplitter
            // 
            this.detailSplitter.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35060), EmbeddedDataReader.ReadInt32(35064));
            this.detailSplitter.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35068));
            this.detailSplitter.Name = StringTable.Get(100940);
            this.detailSplitter.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35072), EmbeddedDataReader.ReadInt32(35076));
            this.detailSplitter.TabIndex = EmbeddedDataReader.ReadInt32(35080);
            this.detailSplitter.TabStop = EmbeddedDataReader.ReadInt32(35084) != 0;
            // 
            // detailTabs
            // 
            this.detailTabs.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35088);
            this.detailTabs.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35092), EmbeddedDataReader.ReadInt32(35096));
            this.detailTabs.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35100));
            this.detailTabs.Name = StringTable.Get(100959);
            this.detailTabs.SelectedTabPage = this.userTab;
            this.detailTabs.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35104), EmbeddedDataReader.ReadInt32(35108));
            this.detailTabs.TabIndex = EmbeddedDataReader.ReadInt32(35112);
            this.detailTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.userTab,
            this.roleTab});
            this.detailTabs.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.OnTabPageChanged);
            // 
            // userTab
            // 
            this.userTab.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35128));
            this.userTab.Name = StringTable.Get(100980);
            this.userTab.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35132), EmbeddedDataReader.ReadInt32(35136));
            this.userTab.Text = StringTable.Get(100980);
            // 
            // roleTab
            // 
            this.roleTab.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35140));
            this.roleTab.Name = StringTable.Get(101005);
            this.roleTab.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35144), EmbeddedDataReader.ReadInt32(35148));
            this.roleTab.Text = StringTable.Get(101005);
            // 
            // functionTypeTabs
            // 
            this.functionTypeTabs.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35152);
            this.functionTypeTabs.HeaderLocation = (DevExpress.XtraTab.TabHeaderLocation)EmbeddedDataReader.ReadInt32(35156);
            this.functionTypeTabs.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35160), EmbeddedDataReader.ReadInt32(35164));
            this.functionTypeTabs.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35168));
            this.functionTypeTabs.Name = StringTable.Get(101030);
            this.functionTypeTabs.SelectedTabPage = this.permissionTab;
            this.functionTypeTabs.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35172), EmbeddedDataReader.ReadInt32(35176));
            this.functionTypeTabs.TabIndex = EmbeddedDataReader.ReadInt32(35180);
            this.functionTypeTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.permissionTab,
            this.detailTab});
            this.functionTypeTabs.Selected += new DevExpress.XtraTab.TabPageEventHandler(this.OnGridTabChanged);
            // 
            // permissionTab
            // 
            this.permissionTab.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35196));
            this.permissionTab.Name = StringTable.Get(101055);
            this.permissionTab.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35200), EmbeddedDataReader.ReadInt32(35204));
            this.permissionTab.Text = StringTable.Get(101055);
            // 
            // detailTab
            // 
            this.detailTab.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35208));
            this.detailTab.Name = StringTable.Get(101080);
            this.detailTab.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35212), EmbeddedDataReader.ReadInt32(35216));
            this.detailTab.Text = StringTable.Get(101080);
            // 
            // FunctionGrid
            // 
            this.FunctionGrid.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35220);
            this.FunctionGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35224));
            this.FunctionGrid.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35228), EmbeddedDataReader.ReadInt32(35232));
            this.FunctionGrid.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35236));
            this.FunctionGrid.Name = StringTable.Get(101105);
            this.FunctionGrid.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35240), EmbeddedDataReader.ReadInt32(35244));
            this.FunctionGrid.TabIndex = EmbeddedDataReader.ReadInt32(35248);
            // 
            // leftPanel
            // 
            this.leftPanel.BorderColor = System.Drawing.Color.Empty;
            this.leftPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedDataReader.ReadInt32(35252);
            this.leftPanel.Controls.Add(this.rightPanel);
            this.leftPanel.Controls.Add(this.lowerSplitter);
            this.leftPanel.Controls.Add(this.bottomPanel);
            this.leftPanel.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35256);
            this.leftPanel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35260), EmbeddedDataReader.ReadInt32(35264));
            this.leftPanel.Name = StringTable.Get(101134);
            this.leftPanel.NoBorderColor = EmbeddedDataReader.ReadInt32(35268) != 0;
            this.leftPanel.ShowCaption = EmbeddedDataReader.ReadInt32(35272) != 0;
            this.leftPanel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35276), EmbeddedDataReader.ReadInt32(35280));
            this.leftPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.leftPanel.TabIndex = EmbeddedDataReader.ReadInt32(35284);
            this.leftPanel.Text = StringTable.Get(99542);
            // 
            // rightPanel
            // 
            this.rightPanel.BorderColor = System.Drawing.Color.Empty;
            this.rightPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedDataReader.ReadInt32(35288);
            this.rightPanel.Controls.Add(this.DetailGrid);
            this.rightPanel.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35292);
            this.rightPanel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35296), EmbeddedDataReader.ReadInt32(35300));
            this.rightPanel.Name = StringTable.Get(101163);
            this.rightPanel.NoBorderColor = EmbeddedDataReader.ReadInt32(35304) != 0;
            this.rightPanel.ShowCaption = EmbeddedDataReader.ReadInt32(35308) != 0;
            this.rightPanel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35312), EmbeddedDataReader.ReadInt32(35316));
            this.rightPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.rightPanel.TabIndex = EmbeddedDataReader.ReadInt32(35320);
            this.rightPanel.Text = StringTable.Get(101182);
            // 
            // lowerSplitter
            // 
            this.lowerSplitter.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35324);
            this.lowerSplitter.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35328), EmbeddedDataReader.ReadInt32(35332));
            this.lowerSplitter.Name = StringTable.Get(101213);
            this.lowerSplitter.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35336), EmbeddedDataReader.ReadInt32(35340));
            this.lowerSplitter.TabIndex = EmbeddedDataReader.ReadInt32(35344);
            this.lowerSplitter.TabStop = EmbeddedDataReader.ReadInt32(35348) != 0;
            // 
            // bottomPanel
            // 
            this.bottomPanel.BorderColor = System.Drawing.Color.Empty;
            this.bottomPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedDataReader.ReadInt32(35352);
            this.bottomPanel.Controls.Add(this.permissionTree);
            this.bottomPanel.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35356);
            this.bottomPanel.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35360), EmbeddedDataReader.ReadInt32(35364));
            this.bottomPanel.Name = StringTable.Get(101248);
            this.bottomPanel.NoBorderColor = EmbeddedDataReader.ReadInt32(35368) != 0;
            this.bottomPanel.ShowCaption = EmbeddedDataReader.ReadInt32(35372) != 0;
            this.bottomPanel.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35376), EmbeddedDataReader.ReadInt32(35380));
            this.bottomPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.TabIndex = EmbeddedDataReader.ReadInt32(35384);
            this.bottomPanel.Text = StringTable.Get(101182);
            // 
            // permissionTree
            // 
            this.permissionTree.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.permissionTree.Appearance.EvenRow.Options.UseBackColor = EmbeddedDataReader.ReadInt32(35388) != 0;
            this.permissionTree.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.permissionTree.Appearance.FocusedCell.Options.UseForeColor = EmbeddedDataReader.ReadInt32(35392) != 0;
            this.permissionTree.Appearance.HeaderPanel.Options.UseTextOptions = EmbeddedDataReader.ReadInt32(35396) != 0;
            this.permissionTree.Appearance.HeaderPanel.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)EmbeddedDataReader.ReadInt32(35400);
            this.permissionTree.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.permissionTree.Appearance.OddRow.Options.UseBackColor = EmbeddedDataReader.ReadInt32(35404) != 0;
            this.permissionTree.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)EmbeddedDataReader.ReadInt32(35408);
            this.permissionTree.Dock = (System.Windows.Forms.DockStyle)EmbeddedDataReader.ReadInt32(35412);
            this.permissionTree.Location = new System.Drawing.Point(EmbeddedDataReader.ReadInt32(35416), EmbeddedDataReader.ReadInt32(35420));
            this.permissionTree.Name = StringTable.Get(101269);
            this.permissionTree.OptionsBehavior.EnterMovesNextColumn = EmbeddedDataReader.ReadInt32(35424) != 0;
            this.permissionTree.OptionsMenu.EnableColumnMenu = EmbeddedDataReader.ReadInt32(35428) != 0;
            this.permissionTree.OptionsMenu.EnableFooterMenu = EmbeddedDataReader.ReadInt32(35432) != 0;
            this.permissionTree.OptionsView.EnableAppearanceEvenRow = EmbeddedDataReader.ReadInt32(35436) != 0;
            this.permissionTree.OptionsView.EnableAppearanceOddRow = EmbeddedDataReader.ReadInt32(35440) != 0;
            this.permissionTree.Size = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35444), EmbeddedDataReader.ReadInt32(35448));
            this.permissionTree.TabIndex = EmbeddedDataReader.ReadInt32(35452);
            // 
            // FrmSec_Permission_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(EmbeddedDataReader.ReadSingle(35456), EmbeddedDataReader.ReadSingle(35460));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)EmbeddedDataReader.ReadInt32(35464);
            this.ClientSize = new System.Drawing.Size(EmbeddedDataReader.ReadInt32(35468), EmbeddedDataReader.ReadInt32(35472));
            this.Margin = new System.Windows.Forms.Padding(EmbeddedDataReader.ReadInt32(35476), EmbeddedDataReader.ReadInt32(35480), EmbeddedDataReader.ReadInt32(35484), EmbeddedDataReader.ReadInt32(35488));
            this.Name = StringTable.Get(101288);
            this.Text = StringTable.Get(101331);
            this.Controls.SetChildIndex(this.toolbar, EmbeddedDataReader.ReadInt32(35492));
            this.Controls.SetChildIndex(this.palMain, EmbeddedDataReader.ReadInt32(35496));
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(EmbeddedDataReader.ReadInt32(35500) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShadowPanel)).EndInit();
            this.ShadowPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(35504) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(EmbeddedDataReader.ReadInt32(35508) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.lowerTabs)).EndInit();
            this.lowerTabs.ResumeLayout(EmbeddedDataReader.ReadInt32(35512) != 0);
            this.treeTab.ResumeLayout(EmbeddedDataReader.ReadInt32(35516) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.userGroupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailTabs)).EndInit();
            this.detailTabs.ResumeLayout(EmbeddedDataReader.ReadInt32(35520) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.functionTypeTabs)).EndInit();
            this.functionTypeTabs.ResumeLayout(EmbeddedDataReader.ReadInt32(35524) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.FunctionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPanel)).EndInit();
            this.leftPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(35528) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.rightPanel)).EndInit();
            this.rightPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(35532) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
            this.bottomPanel.ResumeLayout(EmbeddedDataReader.ReadInt32(35536) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.permissionTree)).EndInit();
            this.ResumeLayout(EmbeddedDataReader.ReadInt32(35540) != 0);
        }

        /// <summary>
        /// Passed to the gridContextMenu constructor, so the menu is registered with this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GARRERIAShadowPanel ShadowPanel;
        private GARRERIACheckCom checkOption;
        private GARRERIAButton collapseButton;
        private GARRERIAButton adminOnlyButton;
        private GARRERIAButton expandButton;
        private GARRERIAButton assignButton;
        private GARRERIAComboCom companyCombo;
        private GARRERIAButton closeButton;
        private GARRERIAButton addButton;
        private GARRERIAButton editButton;
        private GARRERIAButton deleteButton;
        private GARRERIAButton permissionButton1;
        private GARRERIAButton cancelButton;
        private GARRERIAButton permissionButton3;
        private GARRERIAButton exportButton;
        private GARRERIADataGrid DetailGrid;
        private System.Windows.Forms.Splitter mainSplitter;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private GARRERIATabControl lowerTabs;
        private DevExpress.XtraTab.XtraTabPage treeTab;
        private GARRERIADataGrid userGroupGrid;
        private System.Windows.Forms.Splitter detailSplitter;
        private GARRERIATabControl detailTabs;
        private DevExpress.XtraTab.XtraTabPage userTab;
        private DevExpress.XtraTab.XtraTabPage roleTab;
        private GARRERIATabControl functionTypeTabs;
        private DevExpress.XtraTab.XtraTabPage permissionTab;
        private DevExpress.XtraTab.XtraTabPage detailTab;
        private GARRERIADataGrid FunctionGrid;
        private GARRERIAShadowPanel leftPanel;
        private GARRERIAShadowPanel rightPanel;
        private System.Windows.Forms.Splitter lowerSplitter;
        private GARRERIAShadowPanel bottomPanel;
        private GARRERIATreeList permissionTree;
    }
}
