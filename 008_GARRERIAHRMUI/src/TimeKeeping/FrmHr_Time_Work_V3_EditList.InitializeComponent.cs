/*
 * Creates and lays out the form's combos, action buttons and grid context menu, and wires each of
 * them to a handler; every menu item uses the same click handler.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.Common;
using System.Windows.Forms;
using System.Web.UI;
using GARRERIA.HRMReport.HR.FrmImportUI;
using DocumentFormat.OpenXml.Spreadsheet;
using static DevExpress.XtraEditors.XtraDialogArgs;
using GARRERIA.HRMReport.HR;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    #region Danh sách ngày công

    /// <summary>
    /// Class       : FrmHr_Time_Work_V3_EditList
    /// Description : nhóm tác vụ tra cứu, tải dữ liệu chấm công của hệ thống
    /// </summary>
    public partial class FrmHr_Time_Work_V3_EditList : FrmDataEditList
    {
        /// <summary>
        /// Init and layout are suspended before any property is set and resumed at the end, so
        /// sizes and docking apply in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(System.Type.GetTypeFromHandle(TimeWorkV3EditListHandle.GetHandle()));
            this.dayCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.firstButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.secondButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.thirdButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.seventhButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.sixthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.fifthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.fourthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.shadowPanel = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.firstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seventhMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.sixthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eleventhMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ninthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fifthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fourteenthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.fourthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eighthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twelfthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirteenthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tenthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.periodLabel = new GARRERIA.Base.Controls.GARRERIALabel();
            this.eighthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ninthButton = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(277496) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(277500), IntConstants.ReadInt(277504));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277508), IntConstants.ReadInt(277512), IntConstants.ReadInt(277516), IntConstants.ReadInt(277520));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(277524), IntConstants.ReadInt(277528));
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = IntConstants.ReadInt(277532) != 0;
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(277536);
            this.groupBox.Controls.Add(this.ninthButton);
            this.groupBox.Controls.Add(this.eighthButton);
            this.groupBox.Controls.Add(this.periodLabel);
            this.groupBox.Controls.Add(this.categoryCombo);
            this.groupBox.Controls.Add(this.seventhButton);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.fifthButton);
            this.groupBox.Controls.Add(this.sixthButton);
            this.groupBox.Controls.Add(this.firstButton);
            this.groupBox.Controls.Add(this.secondButton);
            this.groupBox.Controls.Add(this.fourthButton);
            this.groupBox.Controls.Add(this.dayCombo);
            this.groupBox.Controls.Add(this.thirdButton);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.ReadInt(277540);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(277544), IntConstants.ReadInt(277548));
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277552), IntConstants.ReadInt(277556), IntConstants.ReadInt(277560), IntConstants.ReadInt(277564));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(277568), IntConstants.ReadInt(277572));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277576), IntConstants.ReadInt(277580), IntConstants.ReadInt(277584), IntConstants.ReadInt(277588));
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(277592), IntConstants.ReadInt(277596));
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277600), IntConstants.ReadInt(277604), IntConstants.ReadInt(277608), IntConstants.ReadInt(277612));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(277616), IntConstants.ReadInt(277620));
            // 
            // dayCombo
            // 
            this.dayCombo.BackColor = System.Drawing.Color.Transparent;
            this.dayCombo.HelpText = "";
            this.dayCombo.LabelLength = IntConstants.ReadInt(277624);
            this.dayCombo.LabelText = StringTable.Get(595114);
            this.dayCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(277628), IntConstants.ReadInt(277632));
            this.dayCombo.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277636), IntConstants.ReadInt(277640), IntConstants.ReadInt(277644), IntConstants.ReadInt(277648));
            this.dayCombo.Name = StringTable.Get(705084);
            this.dayCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(277652), IntConstants.ReadInt(277656));
            this.dayCombo.TabIndex = IntConstants.ReadInt(277660);
            this.dayCombo.Text = StringTable.Get(595114);
            this.dayCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnDayChanged);
            // 
            // firstButton
            // 
            this.firstButton.HelpText = "";
            this.firstButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(705097)));
            this.firstButton.Location = new System.Drawing.Point(IntConstants.ReadInt(277664), IntConstants.ReadInt(277668));
            this.firstButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277672), IntConstants.ReadInt(277676), IntConstants.ReadInt(277680), IntConstants.ReadInt(277684));
            this.firstButton.Name = StringTable.Get(705160);
            this.firstButton.Size = new System.Drawing.Size(IntConstants.ReadInt(277688), IntConstants.ReadInt(277692));
            this.firstButton.TabIndex = IntConstants.ReadInt(277696);
            this.firstButton.Text = StringTable.Get(705211);
            this.firstButton.ToolTip = StringTable.Get(716222);
            this.firstButton.Click += new System.EventHandler(this.GenerateTimeRecords);
            // 
            // secondButton
            // 
            this.secondButton.HelpText = "";
            this.secondButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(705307)));
            this.secondButton.Location = new System.Drawing.Point(IntConstants.ReadInt(277700), IntConstants.ReadInt(277704));
            this.secondButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277708), IntConstants.ReadInt(277712), IntConstants.ReadInt(277716), IntConstants.ReadInt(277720));
            this.secondButton.Name = StringTable.Get(705350);
            this.secondButton.Size = new System.Drawing.Size(IntConstants.ReadInt(277724), IntConstants.ReadInt(277728));
            this.secondButton.TabIndex = IntConstants.ReadInt(277732);
            this.secondButton.Text = StringTable.Get(457210);
            this.secondButton.ToolTip = StringTable.Get(705381);
            this.secondButton.Click += new System.EventHandler(this.GenerateTimeWorkReport);
            // 
            // thirdButton
            // 
            this.thirdButton.HelpText = "";
            this.thirdButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(714676)));
            this.thirdButton.Location = new System.Drawing.Point(IntConstants.ReadInt(277736), IntConstants.ReadInt(277740));
            this.thirdButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277744), IntConstants.ReadInt(277748), IntConstants.ReadInt(277752), IntConstants.ReadInt(277756));
            this.thirdButton.Name = StringTable.Get(714725);
            this.thirdButton.Size = new System.Drawing.Size(IntConstants.ReadInt(277760), IntConstants.ReadInt(277764));
            this.thirdButton.TabIndex = IntConstants.ReadInt(277768);
            this.thirdButton.Text = StringTable.Get(714762);
            this.thirdButton.ToolTip = StringTable.Get(705444);
            this.thirdButton.Click += new System.EventHandler(this.OnRefreshClicked);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(277772), (System.Drawing.FontStyle)IntConstants.ReadInt(277776), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(277780), (byte)IntConstants.ReadInt(277784));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelText = StringTable.Get(11269);
            this.periodCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(277788), IntConstants.ReadInt(277792));
            this.periodCombo.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277796), IntConstants.ReadInt(277800), IntConstants.ReadInt(277804), IntConstants.ReadInt(277808));
            this.periodCombo.Name = StringTable.Get(11292);
            this.periodCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(277812), IntConstants.ReadInt(277816));
            this.periodCombo.TabIndex = IntConstants.ReadInt(277820);
            this.periodCombo.Text = StringTable.Get(11269);
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // seventhButton
            // 
            this.seventhButton.HelpText = "";
            this.seventhButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(714789)));
            this.seventhButton.ImageLocation = (DevExpress.XtraEditors.ImageLocation)IntConstants.ReadInt(277824);
            this.seventhButton.Location = new System.Drawing.Point(IntConstants.ReadInt(277828), IntConstants.ReadInt(277832));
            this.seventhButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277836), IntConstants.ReadInt(277840), IntConstants.ReadInt(277844), IntConstants.ReadInt(277848));
            this.seventhButton.Name = StringTable.Get(714840);
            this.seventhButton.Size = new System.Drawing.Size(IntConstants.ReadInt(277852), IntConstants.ReadInt(277856));
            this.seventhButton.TabIndex = IntConstants.ReadInt(277860);
            this.seventhButton.Text = StringTable.Get(714879);
            this.seventhButton.ToolTip = StringTable.Get(714886);
            this.seventhButton.Click += new System.EventHandler(this.SendTimeSheet);
            // 
            // sixthButton
            // 
            this.sixthButton.HelpText = "";
            this.sixthButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(705730)));
            this.sixthButton.Location = new System.Drawing.Point(IntConstants.ReadInt(277864), IntConstants.ReadInt(277868));
            this.sixthButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277872), IntConstants.ReadInt(277876), IntConstants.ReadInt(277880), IntConstants.ReadInt(277884));
            this.sixthButton.Name = StringTable.Get(705779);
            this.sixthButton.Size = new System.Drawing.Size(IntConstants.ReadInt(277888), IntConstants.ReadInt(277892));
            this.sixthButton.TabIndex = IntConstants.ReadInt(277896);
            this.sixthButton.Text = StringTable.Get(705816);
            this.sixthButton.ToolTip = StringTable.Get(716331);
            this.sixthButton.Click += new System.EventHandler(this.DeleteWorkData);
            // 
            // fifthButton
            // 
            this.fifthButton.HelpText = "";
            this.fifthButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(714999)));
            this.fifthButton.Location = new System.Drawing.Point(IntConstants.ReadInt(277900), IntConstants.ReadInt(277904));
            this.fifthButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277908), IntConstants.ReadInt(277912), IntConstants.ReadInt(277916), IntConstants.ReadInt(277920));
            this.fifthButton.Name = StringTable.Get(715054);
            this.fifthButton.Size = new System.Drawing.Size(IntConstants.ReadInt(277924), IntConstants.ReadInt(277928));
            this.fifthButton.TabIndex = IntConstants.ReadInt(277932);
            this.fifthButton.Text = StringTable.Get(715097);
            this.fifthButton.ToolTip = StringTable.Get(706076);
            this.fifthButton.Click += new System.EventHandler(this.OpenMonthEditList);
            // 
            // fourthButton
            // 
            this.fourthButton.HelpText = "";
            this.fourthButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(315006)));
            this.fourthButton.Location = new System.Drawing.Point(IntConstants.ReadInt(277936), IntConstants.ReadInt(277940));
            this.fourthButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277944), IntConstants.ReadInt(277948), IntConstants.ReadInt(277952), IntConstants.ReadInt(277956));
            this.fourthButton.Name = StringTable.Get(315033);
            this.fourthButton.Size = new System.Drawing.Size(IntConstants.ReadInt(277960), IntConstants.ReadInt(277964));
            this.fourthButton.TabIndex = IntConstants.ReadInt(277968);
            this.fourthButton.Text = StringTable.Get(289862);
            this.fourthButton.ToolTip = StringTable.Get(706159);
            this.fourthButton.Click += new System.EventHandler(this.OnLockClicked);
            // 
            // shadowPanel
            // 
            this.shadowPanel.BorderColor = System.Drawing.Color.Empty;
            this.shadowPanel.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(277972);
            this.shadowPanel.Dock = (System.Windows.Forms.DockStyle)IntConstants.ReadInt(277976);
            this.shadowPanel.Location = new System.Drawing.Point(IntConstants.ReadInt(277980), IntConstants.ReadInt(277984));
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(277988), IntConstants.ReadInt(277992), IntConstants.ReadInt(277996), IntConstants.ReadInt(278000));
            this.shadowPanel.Name = StringTable.Get(673338);
            this.shadowPanel.NoBorderColor = IntConstants.ReadInt(278004) != 0;
            this.shadowPanel.ShowCaption = IntConstants.ReadInt(278008) != 0;
            this.shadowPanel.Size = new System.Drawing.Size(IntConstants.ReadInt(278012), IntConstants.ReadInt(278016));
            this.shadowPanel.SkinBackColor = System.Drawing.SystemColors.Control;
            this.shadowPanel.TabIndex = IntConstants.ReadInt(278020);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(IntConstants.ReadInt(278024), IntConstants.ReadInt(278028));
            System.Windows.Forms.ToolStripItemCollection contextItems = this.contextMenu.Items;
            System.Windows.Forms.ToolStripItem[] menuItems = ToolStripItemArrayFactory.CreateToolStripItems(IntConstants.ReadInt(278032));
            menuItems[IntConstants.ReadInt(278036)] = this.firstMenuItem;
            menuItems[IntConstants.ReadInt(278040)] = this.seventhMenuItem;
            menuItems[IntConstants.ReadInt(278044)] = this.thirdMenuItem;
            menuItems[IntConstants.ReadInt(278048)] = this.firstMenuSeparator;
            menuItems[IntConstants.ReadInt(278052)] = this.sixthMenuItem;
            menuItems[IntConstants.ReadInt(278056)] = this.secondMenuItem;
            menuItems[IntConstants.ReadInt(278060)] = this.eleventhMenuItem;
            menuItems[IntConstants.ReadInt(278064)] = this.ninthMenuItem;
            menuItems[IntConstants.ReadInt(278068)] = this.fifthMenuItem;
            menuItems[IntConstants.ReadInt(278072)] = this.fourteenthMenuItem;
            menuItems[IntConstants.ReadInt(278076)] = this.secondMenuSeparator;
            menuItems[IntConstants.ReadInt(278080)] = this.fourthMenuItem;
            menuItems[IntConstants.ReadInt(278084)] = this.eighthMenuItem;
            menuItems[IntConstants.ReadInt(278088)] = this.twelfthMenuItem;
            menuItems[IntConstants.ReadInt(278092)] = this.thirteenthMenuItem;
            menuItems[IntConstants.ReadInt(278096)] = this.thirdMenuSeparator;
            menuItems[IntConstants.ReadInt(278100)] = this.tenthMenuItem;
            contextItems.AddRange(menuItems);
            this.contextMenu.Name = StringTable.Get(26962);
            this.contextMenu.Size = new System.Drawing.Size(IntConstants.ReadInt(278104), IntConstants.ReadInt(278108));
            // 
            // firstMenuItem
            // 
            this.firstMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(715126)));
            this.firstMenuItem.Name = StringTable.Get(713700);
            this.firstMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278112), IntConstants.ReadInt(278116));
            this.firstMenuItem.Text = StringTable.Get(715187);
            this.firstMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // seventhMenuItem
            // 
            this.seventhMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(706355)));
            this.seventhMenuItem.Name = StringTable.Get(702950);
            this.seventhMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278120), IntConstants.ReadInt(278124));
            this.seventhMenuItem.Text = StringTable.Get(706414);
            this.seventhMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // thirdMenuItem
            // 
            this.thirdMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(391084)));
            this.thirdMenuItem.Name = StringTable.Get(384793);
            this.thirdMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278128), IntConstants.ReadInt(278132));
            this.thirdMenuItem.Text = StringTable.Get(655149);
            this.thirdMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // firstMenuSeparator
            // 
            this.firstMenuSeparator.Name = StringTable.Get(27105);
            this.firstMenuSeparator.Size = new System.Drawing.Size(IntConstants.ReadInt(278136), IntConstants.ReadInt(278140));
            // 
            // sixthMenuItem
            // 
            this.sixthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(391196)));
            this.sixthMenuItem.Name = StringTable.Get(385077);
            this.sixthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278144), IntConstants.ReadInt(278148));
            this.sixthMenuItem.Text = StringTable.Get(655188);
            this.sixthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // secondMenuItem
            // 
            this.secondMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(706479)));
            this.secondMenuItem.Name = StringTable.Get(702876);
            this.secondMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278152), IntConstants.ReadInt(278156));
            this.secondMenuItem.Text = StringTable.Get(706528);
            this.secondMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // eleventhMenuItem
            // 
            this.eleventhMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(706565)));
            this.eleventhMenuItem.Name = StringTable.Get(702913);
            this.eleventhMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278160), IntConstants.ReadInt(278164));
            this.eleventhMenuItem.Text = StringTable.Get(706614);
            this.eleventhMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // ninthMenuItem
            // 
            this.ninthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(710306)));
            this.ninthMenuItem.Name = StringTable.Get(710371);
            this.ninthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278168), IntConstants.ReadInt(278172));
            this.ninthMenuItem.Text = StringTable.Get(710424);
            this.ninthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // fifthMenuItem
            // 
            this.fifthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(710473)));
            this.fifthMenuItem.Name = StringTable.Get(702815);
            this.fifthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278176), IntConstants.ReadInt(278180));
            this.fifthMenuItem.Text = StringTable.Get(710546);
            this.fifthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // fourteenthMenuItem
            // 
            this.fourteenthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(716416)));
            this.fourteenthMenuItem.Name = StringTable.Get(715556);
            this.fourteenthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278184), IntConstants.ReadInt(278188));
            this.fourteenthMenuItem.Text = StringTable.Get(716463);
            this.fourteenthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // secondMenuSeparator
            // 
            this.secondMenuSeparator.Name = StringTable.Get(27244);
            this.secondMenuSeparator.Size = new System.Drawing.Size(IntConstants.ReadInt(278192), IntConstants.ReadInt(278196));
            // 
            // fourthMenuItem
            // 
            this.fourthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(666577)));
            this.fourthMenuItem.Name = StringTable.Get(665701);
            this.fourthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278200), IntConstants.ReadInt(278204));
            this.fourthMenuItem.Text = StringTable.Get(666636);
            this.fourthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // eighthMenuItem
            // 
            this.eighthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(706657)));
            this.eighthMenuItem.Name = StringTable.Get(702997);
            this.eighthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278208), IntConstants.ReadInt(278212));
            this.eighthMenuItem.Text = StringTable.Get(706710);
            this.eighthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // twelfthMenuItem
            // 
            this.twelfthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(706753)));
            this.twelfthMenuItem.Name = StringTable.Get(703038);
            this.twelfthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278216), IntConstants.ReadInt(278220));
            this.twelfthMenuItem.Text = StringTable.Get(706810);
            this.twelfthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // thirteenthMenuItem
            // 
            this.thirteenthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(706871)));
            this.thirteenthMenuItem.Name = StringTable.Get(703083);
            this.thirteenthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278224), IntConstants.ReadInt(278228));
            this.thirteenthMenuItem.Text = StringTable.Get(706914);
            this.thirteenthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // thirdMenuSeparator
            // 
            this.thirdMenuSeparator.Name = StringTable.Get(27393);
            this.thirdMenuSeparator.Size = new System.Drawing.Size(IntConstants.ReadInt(278232), IntConstants.ReadInt(278236));
            // 
            // tenthMenuItem
            // 
            this.tenthMenuItem.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(31308)));
            this.tenthMenuItem.Name = StringTable.Get(30706);
            this.tenthMenuItem.Size = new System.Drawing.Size(IntConstants.ReadInt(278240), IntConstants.ReadInt(278244));
            this.tenthMenuItem.Text = StringTable.Get(31353);
            this.tenthMenuItem.Click += new System.EventHandler(this.HandleGridAction);
            // 
            // categoryCombo
            // 
            this.categoryCombo.BackColor = System.Drawing.Color.Transparent;
            this.categoryCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.categoryCombo.HelpText = "";
            this.categoryCombo.IsChanged = IntConstants.ReadInt(278248) != 0;
            this.categoryCombo.LabelText = StringTable.Get(401167);
            this.categoryCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(278252), IntConstants.ReadInt(278256));
            this.categoryCombo.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(278260), IntConstants.ReadInt(278264), IntConstants.ReadInt(278268), IntConstants.ReadInt(278272));
            this.categoryCombo.Name = StringTable.Get(391600);
            this.categoryCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(278276), IntConstants.ReadInt(278280));
            this.categoryCombo.TabIndex = IntConstants.ReadInt(278284);
            this.categoryCombo.Text = StringTable.Get(401167);
            this.toolTipController.SetTitle(this.categoryCombo, StringTable.Get(381247));
            this.toolTipController.SetToolTip(this.categoryCombo, StringTable.Get(391633));
            this.categoryCombo.ComboChange += new System.EventHandler(this.CloseForm2);
            // 
            // periodLabel
            // 
            this.periodLabel.BackColor = System.Drawing.Color.Transparent;
            this.periodLabel.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(278288));
            this.periodLabel.ForeColor = System.Drawing.Color.Red;
            this.periodLabel.HelpText = StringTable.Get(715244);
            this.periodLabel.Location = new System.Drawing.Point(IntConstants.ReadInt(278292), IntConstants.ReadInt(278296));
            this.periodLabel.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(278300), IntConstants.ReadInt(278304), IntConstants.ReadInt(278308), IntConstants.ReadInt(278312));
            this.periodLabel.Name = StringTable.Get(715283);
            this.periodLabel.Size = new System.Drawing.Size(IntConstants.ReadInt(278316), IntConstants.ReadInt(278320));
            this.periodLabel.TabIndex = IntConstants.ReadInt(278324);
            this.periodLabel.Text = resources.GetString(StringTable.Get(715298));
            // 
            // eighthButton
            // 
            this.eighthButton.HelpText = "";
            this.eighthButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(388797)));
            this.eighthButton.Location = new System.Drawing.Point(IntConstants.ReadInt(278328), IntConstants.ReadInt(278332));
            this.eighthButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(278336), IntConstants.ReadInt(278340), IntConstants.ReadInt(278344), IntConstants.ReadInt(278348));
            this.eighthButton.Name = StringTable.Get(388838);
            this.eighthButton.Size = new System.Drawing.Size(IntConstants.ReadInt(278352), IntConstants.ReadInt(278356));
            this.eighthButton.TabIndex = IntConstants.ReadInt(278360);
            this.eighthButton.Text = StringTable.Get(707167);
            this.eighthButton.ToolTip = StringTable.Get(707178);
            this.eighthButton.Click += new System.EventHandler(this.RunSqlScriptsWithTiming);
            // 
            // ninthButton
            // 
            this.ninthButton.HelpText = "";
            this.ninthButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(715323)));
            this.ninthButton.Location = new System.Drawing.Point(IntConstants.ReadInt(278364), IntConstants.ReadInt(278368));
            this.ninthButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(278372), IntConstants.ReadInt(278376), IntConstants.ReadInt(278380), IntConstants.ReadInt(278384));
            this.ninthButton.Name = StringTable.Get(715368);
            this.ninthButton.Size = new System.Drawing.Size(IntConstants.ReadInt(278388), IntConstants.ReadInt(278392));
            this.ninthButton.TabIndex = IntConstants.ReadInt(278396);
            this.ninthButton.Text = StringTable.Get(715401);
            this.ninthButton.ToolTip = StringTable.Get(715432);
            this.ninthButton.Click += new System.EventHandler(this.ApplyColumnEditRules);
            // 
            // FrmHr_Time_Work_V3_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(278400), IntConstants.ReadFloat(278404));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(278408);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(278412), IntConstants.ReadInt(278416));
            this.Controls.Add(this.shadowPanel);
            this.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(278420), IntConstants.ReadInt(278424), IntConstants.ReadInt(278428), IntConstants.ReadInt(278432));
            this.Name = StringTable.Get(716512);
            this.Text = StringTable.Get(716512);
            this.Controls.SetChildIndex(this.groupTop, IntConstants.ReadInt(278436));
            this.Controls.SetChildIndex(this.shadowPanel, IntConstants.ReadInt(278440));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.ReadInt(278444));
            this.Controls.SetChildIndex(this.groupGrid, IntConstants.ReadInt(278448));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(278452) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.ReadInt(278456) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shadowPanel)).EndInit();
            this.contextMenu.ResumeLayout(IntConstants.ReadInt(278460) != 0);
            this.ResumeLayout(IntConstants.ReadInt(278464) != 0);
        }
    }

    #endregion Danh sách ngày công
}
