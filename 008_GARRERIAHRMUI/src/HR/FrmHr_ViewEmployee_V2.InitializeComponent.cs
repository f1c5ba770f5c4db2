/*
 * Builds the form's grid context menu, photo box, buttons and pickers, reading sizes, positions
 * and texts from lookup tables by numeric key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_ViewEmployee_V2 : FrmDataList
    {
        /// <summary>
        /// Layout stays suspended while every child is configured, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager ResourceLookup = new ComponentResourceManager(Type.GetTypeFromHandle(Lookups.ViewEmployeeV2TypeHandle.GetTypeHandle()));
            gridContextMenu = new ContextMenuStrip(components);
            menuItem1 = new ToolStripMenuItem();
            menuItem2 = new ToolStripMenuItem();
            separator5 = new ToolStripSeparator();
            menuItem5 = new ToolStripMenuItem();
            menuItem3 = new ToolStripMenuItem();
            menuItem4 = new ToolStripMenuItem();
            separator1 = new ToolStripSeparator();
            menuItem27 = new ToolStripMenuItem();
            menuItem28 = new ToolStripMenuItem();
            menuItem29 = new ToolStripMenuItem();
            menuItem37 = new ToolStripMenuItem();
            separator7 = new ToolStripSeparator();
            menuItem31 = new ToolStripMenuItem();
            menuItem32 = new ToolStripMenuItem();
            menuItem33 = new ToolStripMenuItem();
            menuItem35 = new ToolStripMenuItem();
            menuItem34 = new ToolStripMenuItem();
            separator6 = new ToolStripSeparator();
            menuItem12 = new ToolStripMenuItem();
            firstMenuItem = new ToolStripMenuItem();
            menuItem19 = new ToolStripMenuItem();
            menuItem20 = new ToolStripMenuItem();
            fourthMenuItem = new ToolStripMenuItem();
            menuItem21 = new ToolStripMenuItem();
            menuItem17 = new ToolStripMenuItem();
            menuItem42 = new ToolStripMenuItem();
            menuItem43 = new ToolStripMenuItem();
            menuItem22 = new ToolStripMenuItem();
            menuItem15 = new ToolStripMenuItem();
            menuItem30 = new ToolStripMenuItem();
            menuItem39 = new ToolStripMenuItem();
            separator2 = new ToolStripSeparator();
            menuItem6 = new ToolStripMenuItem();
            menuItem13 = new ToolStripMenuItem();
            menuItem14 = new ToolStripMenuItem();
            separator3 = new ToolStripSeparator();
            menuItem7 = new ToolStripMenuItem();
            menuItem8 = new ToolStripMenuItem();
            menuItem9 = new ToolStripMenuItem();
            separator4 = new ToolStripSeparator();
            menuItem10 = new ToolStripMenuItem();
            menuItem25 = new ToolStripMenuItem();
            menuItem26 = new ToolStripMenuItem();
            menuItem11 = new ToolStripMenuItem();
            menuItem16 = new ToolStripMenuItem();
            menuItem24 = new ToolStripMenuItem();
            menuItem36 = new ToolStripMenuItem();
            menuItem38 = new ToolStripMenuItem();
            menuItem40 = new ToolStripMenuItem();
            menuItem41 = new ToolStripMenuItem();
            photoEdit = new GARRERIAPictureEdit();
            groupBox = new GARRERIAGroupBox();
            buttonTwentyThree = new GARRERIAButton();
            buttonTwenty = new GARRERIAButton();
            buttonEighteen = new GARRERIAButton();
            buttonSeventeen = new GARRERIAButton();
            dateEdit2 = new GARRERIADateCom();
            dateEdit3 = new GARRERIADateCom();
            reportPeriodCombo = new GARRERIASingleComboCom();
            comboTwo = new GARRERIAComboCom();
            buttonSixteen = new GARRERIAButton();
            buttonFifteen = new GARRERIAButton();
            label = new GARRERIALabel();
            buttonThirteen = new GARRERIAButton();
            buttonTen = new GARRERIAButton();
            buttonSeven = new GARRERIAButton();
            buttonTwelve = new GARRERIAButton();
            buttonEleven = new GARRERIAButton();
            buttonFour = new GARRERIAButton();
            buttonTwo = new GARRERIAButton();
            buttonOne = new GARRERIAButton();
            dateEdit = new GARRERIADateCom();
            buttonThree = new GARRERIAButton();
            importTypeCombo = new GARRERIAComboCom();
            buttonFive = new GARRERIAButton();
            buttonSix = new GARRERIAButton();
            buttonEight = new GARRERIAButton();
            buttonNine = new GARRERIAButton();
            buttonFourteen = new GARRERIAButton();
            buttonNineteen = new GARRERIAButton();
            buttonTwentyOne = new GARRERIAButton();
            buttonTwentyTwo = new GARRERIAButton();
            ((ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((ISupportInitialize)palBottom).BeginInit();
            ((ISupportInitialize)palRight).BeginInit();
            palRight.SuspendLayout();
            gridContextMenu.SuspendLayout();
            ((ISupportInitialize)photoEdit.Properties).BeginInit();
            ((ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            SuspendLayout();
            // toolbar
            toolbar.Margin = new Padding(Lookups.IntLookup.ReadInt(694200), Lookups.IntLookup.ReadInt(694204), Lookups.IntLookup.ReadInt(694208), Lookups.IntLookup.ReadInt(694212));
            toolbar.Size = new Size(Lookups.IntLookup.ReadInt(694216), Lookups.IntLookup.ReadInt(694220));
            // palMain
            palMain.Appearance.BackColor = SystemColors.Control;
            palMain.Appearance.Options.UseBackColor = Lookups.IntLookup.ReadInt(694224) != 0;
            palMain.Location = new Point(Lookups.IntLookup.ReadInt(694228), Lookups.IntLookup.ReadInt(694232));
            palMain.Margin = new Padding(Lookups.IntLookup.ReadInt(694236), Lookups.IntLookup.ReadInt(694240), Lookups.IntLookup.ReadInt(694244), Lookups.IntLookup.ReadInt(694248));
            palMain.Size = new Size(Lookups.IntLookup.ReadInt(694252), Lookups.IntLookup.ReadInt(694256));
            // split
            split.Margin = new Padding(Lookups.IntLookup.ReadInt(694260), Lookups.IntLookup.ReadInt(694264), Lookups.IntLookup.ReadInt(694268), Lookups.IntLookup.ReadInt(694272));
            split.Size = new Size(Lookups.IntLookup.ReadInt(694276), Lookups.IntLookup.ReadInt(694280));
            // palBottom
            palBottom.Appearance.BackColor = SystemColors.Control;
            palBottom.Location = new Point(Lookups.IntLookup.ReadInt(694284), Lookups.IntLookup.ReadInt(694288));
            palBottom.Margin = new Padding(Lookups.IntLookup.ReadInt(694292), Lookups.IntLookup.ReadInt(694296), Lookups.IntLookup.ReadInt(694300), Lookups.IntLookup.ReadInt(694304));
            palBottom.Size = new Size(Lookups.IntLookup.ReadInt(694308), Lookups.IntLookup.ReadInt(694312));
            // palRight
            palRight.Appearance.BackColor = SystemColors.Control;
            palRight.Appearance.Options.UseBackColor = Lookups.IntLookup.ReadInt(694316) != 0;
            palRight.Controls.Add(buttonTwentyTwo);
            palRight.Controls.Add(buttonTwentyOne);
            palRight.Controls.Add(buttonNineteen);
            palRight.Controls.Add(buttonFourteen);
            palRight.Controls.Add(buttonNine);
            palRight.Controls.Add(buttonEight);
            palRight.Controls.Add(buttonSix);
            palRight.Controls.Add(buttonFive);
            palRight.Controls.Add(importTypeCombo);
            palRight.Controls.Add(buttonThree);
            palRight.Controls.Add(dateEdit);
            palRight.Location = new Point(Lookups.IntLookup.ReadInt(694320), Lookups.IntLookup.ReadInt(694324));
            palRight.Margin = new Padding(Lookups.IntLookup.ReadInt(694328), Lookups.IntLookup.ReadInt(694332), Lookups.IntLookup.ReadInt(694336), Lookups.IntLookup.ReadInt(694340));
            palRight.Size = new Size(Lookups.IntLookup.ReadInt(694344), Lookups.IntLookup.ReadInt(694348));
            // splitRight
            splitRight.Location = new Point(Lookups.IntLookup.ReadInt(694352), Lookups.IntLookup.ReadInt(694356));
            splitRight.Margin = new Padding(Lookups.IntLookup.ReadInt(694360), Lookups.IntLookup.ReadInt(694364), Lookups.IntLookup.ReadInt(694368), Lookups.IntLookup.ReadInt(694372));
            splitRight.Size = new Size(Lookups.IntLookup.ReadInt(694376), Lookups.IntLookup.ReadInt(694380));
            // gridContextMenu
            gridContextMenu.ImageScalingSize = new Size(Lookups.IntLookup.ReadInt(694384), Lookups.IntLookup.ReadInt(694388));
            ToolStripItemCollection menuItems = gridContextMenu.Items;
            ToolStripItem[] menuItemArray = Lookups.ToolStripItemArrayFactory.CreateToolStripItems(Lookups.IntLookup.ReadInt(694392));
            menuItemArray[Lookups.IntLookup.ReadInt(694396)] = menuItem1;
            menuItemArray[Lookups.IntLookup.ReadInt(694400)] = menuItem2;
            menuItemArray[Lookups.IntLookup.ReadInt(694404)] = separator5;
            menuItemArray[Lookups.IntLookup.ReadInt(694408)] = menuItem5;
            menuItemArray[Lookups.IntLookup.ReadInt(694412)] = menuItem3;
            menuItemArray[Lookups.IntLookup.ReadInt(694416)] = menuItem4;
            menuItemArray[Lookups.IntLookup.ReadInt(694420)] = separator1;
            menuItemArray[Lookups.IntLookup.ReadInt(694424)] = menuItem27;
            menuItemArray[Lookups.IntLookup.ReadInt(694428)] = menuItem28;
            menuItemArray[Lookups.IntLookup.ReadInt(694432)] = menuItem29;
            menuItemArray[Lookups.IntLookup.ReadInt(694436)] = menuItem37;
            menuItemArray[Lookups.IntLookup.ReadInt(694440)] = separator7;
            menuItemArray[Lookups.IntLookup.ReadInt(694444)] = menuItem31;
            menuItemArray[Lookups.IntLookup.ReadInt(694448)] = menuItem32;
            menuItemArray[Lookups.IntLookup.ReadInt(694452)] = menuItem33;
            menuItemArray[Lookups.IntLookup.ReadInt(694456)] = menuItem35;
            menuItemArray[Lookups.IntLookup.ReadInt(694460)] = menuItem34;
            menuItemArray[Lookups.IntLookup.ReadInt(694464)] = separator6;
            menuItemArray[Lookups.IntLookup.ReadInt(694468)] = menuItem12;
            menuItemArray[Lookups.IntLookup.ReadInt(694472)] = menuItem21;
            menuItemArray[Lookups.IntLookup.ReadInt(694476)] = menuItem17;
            menuItemArray[Lookups.IntLookup.ReadInt(694480)] = menuItem42;
            menuItemArray[Lookups.IntLookup.ReadInt(694484)] = menuItem43;
            menuItemArray[Lookups.IntLookup.ReadInt(694488)] = menuItem22;
            menuItemArray[Lookups.IntLookup.ReadInt(694492)] = menuItem15;
            menuItemArray[Lookups.IntLookup.ReadInt(694496)] = menuItem30;
            menuItemArray[Lookups.IntLookup.ReadInt(694500)] = menuItem39;
            menuItemArray[Lookups.IntLookup.ReadInt(694504)] = separator2;
            menuItemArray[Lookups.IntLookup.ReadInt(694508)] = menuItem6;
            menuItemArray[Lookups.IntLookup.ReadInt(694512)] = menuItem13;
            menuItemArray[Lookups.IntLookup.ReadInt(694516)] = menuItem14;
            menuItemArray[Lookups.IntLookup.ReadInt(694520)] = separator3;
            menuItemArray[Lookups.IntLookup.ReadInt(694524)] = menuItem7;
            menuItemArray[Lookups.IntLookup.ReadInt(694528)] = menuItem8;
            menuItemArray[Lookups.IntLookup.ReadInt(694532)] = menuItem9;
            menuItemArray[Lookups.IntLookup.ReadInt(694536)] = separator4;
            menuItemArray[Lookups.IntLookup.ReadInt(694540)] = menuItem10;
            menuItemArray[Lookups.IntLookup.ReadInt(694544)] = menuItem25;
            menuItemArray[Lookups.IntLookup.ReadInt(694548)] = menuItem26;
            menuItemArray[Lookups.IntLookup.ReadInt(694552)] = menuItem11;
            menuItemArray[Lookups.IntLookup.ReadInt(694556)] = menuItem16;
            menuItemArray[Lookups.IntLookup.ReadInt(694560)] = menuItem24;
            menuItemArray[Lookups.IntLookup.ReadInt(694564)] = menuItem36;
            menuItemArray[Lookups.IntLookup.ReadInt(694568)] = menuItem38;
            menuItemArray[Lookups.IntLookup.ReadInt(694572)] = menuItem40;
            menuItemArray[Lookups.IntLookup.ReadInt(694576)] = menuItem41;
            menuItems.AddRange(menuItemArray);
            gridContextMenu.Name = Lookups.StringLookup.Get(200924);
            gridContextMenu.Size = new Size(Lookups.IntLookup.ReadInt(694580), Lookups.IntLookup.ReadInt(694584));
            // menuItem1
            menuItem1.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755162)));
            menuItem1.Name = Lookups.StringLookup.Get(1750761);
            menuItem1.Size = new Size(Lookups.IntLookup.ReadInt(694588), Lookups.IntLookup.ReadInt(694592));
            menuItem1.Text = Lookups.StringLookup.Get(1755205);
            menuItem1.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem2
            menuItem2.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755236)));
            menuItem2.Name = Lookups.StringLookup.Get(1750885);
            menuItem2.Size = new Size(Lookups.IntLookup.ReadInt(694596), Lookups.IntLookup.ReadInt(694600));
            menuItem2.Text = Lookups.StringLookup.Get(937494);
            menuItem2.Click += new EventHandler(OnGridMenuItemClick);
            // separator5
            separator5.Name = Lookups.StringLookup.Get(201203);
            separator5.Size = new Size(Lookups.IntLookup.ReadInt(694604), Lookups.IntLookup.ReadInt(694608));
            // menuItem5
            menuItem5.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755277)));
            menuItem5.Name = Lookups.StringLookup.Get(1750276);
            menuItem5.Size = new Size(Lookups.IntLookup.ReadInt(694612), Lookups.IntLookup.ReadInt(694616));
            menuItem5.Text = Lookups.StringLookup.Get(1755330);
            menuItem5.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem3
            menuItem3.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755385)));
            menuItem3.Name = Lookups.StringLookup.Get(1750083);
            menuItem3.Size = new Size(Lookups.IntLookup.ReadInt(694620), Lookups.IntLookup.ReadInt(694624));
            menuItem3.Text = Lookups.StringLookup.Get(1755434);
            menuItem3.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem4
            menuItem4.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755493)));
            menuItem4.Name = Lookups.StringLookup.Get(1751247);
            menuItem4.Size = new Size(Lookups.IntLookup.ReadInt(694628), Lookups.IntLookup.ReadInt(694632));
            menuItem4.Text = Lookups.StringLookup.Get(1755538);
            menuItem4.Click += new EventHandler(OnGridMenuItemClick);
            // separator1
            separator1.Name = Lookups.StringLookup.Get(395177);
            separator1.Size = new Size(Lookups.IntLookup.ReadInt(694636), Lookups.IntLookup.ReadInt(694640));
            // menuItem27
            menuItem27.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755659)));
            menuItem27.Name = Lookups.StringLookup.Get(1607180);
            menuItem27.Size = new Size(Lookups.IntLookup.ReadInt(694644), Lookups.IntLookup.ReadInt(694648));
            menuItem27.Text = Lookups.StringLookup.Get(1607799);
            menuItem27.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem28
            menuItem28.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(390806)));
            menuItem28.Name = Lookups.StringLookup.Get(384672);
            menuItem28.Size = new Size(Lookups.IntLookup.ReadInt(694652), Lookups.IntLookup.ReadInt(694656));
            menuItem28.Text = Lookups.StringLookup.Get(390845);
            menuItem28.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem29
            menuItem29.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(390632)));
            menuItem29.Name = Lookups.StringLookup.Get(385143);
            menuItem29.Size = new Size(Lookups.IntLookup.ReadInt(694660), Lookups.IntLookup.ReadInt(694664));
            menuItem29.Text = Lookups.StringLookup.Get(1755702);
            menuItem29.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem37
            menuItem37.Name = Lookups.StringLookup.Get(1751004);
            menuItem37.Size = new Size(Lookups.IntLookup.ReadInt(694668), Lookups.IntLookup.ReadInt(694672));
            menuItem37.Text = Lookups.StringLookup.Get(1751004);
            menuItem37.Click += new EventHandler(OnGridMenuItemClick);
            // separator7
            separator7.Name = Lookups.StringLookup.Get(390593);
            separator7.Size = new Size(Lookups.IntLookup.ReadInt(694676), Lookups.IntLookup.ReadInt(694680));
            // menuItem31
            menuItem31.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755803)));
            menuItem31.Name = Lookups.StringLookup.Get(1750009);
            menuItem31.Size = new Size(Lookups.IntLookup.ReadInt(694684), Lookups.IntLookup.ReadInt(694688));
            menuItem31.Text = Lookups.StringLookup.Get(1755852);
            menuItem31.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem32
            menuItem32.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1755911)));
            menuItem32.Name = Lookups.StringLookup.Get(1750194);
            menuItem32.Size = new Size(Lookups.IntLookup.ReadInt(694692), Lookups.IntLookup.ReadInt(694696));
            menuItem32.Text = Lookups.StringLookup.Get(1755964);
            menuItem32.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem33
            menuItem33.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1756039)));
            menuItem33.Name = Lookups.StringLookup.Get(1750235);
            menuItem33.Size = new Size(Lookups.IntLookup.ReadInt(694700), Lookups.IntLookup.ReadInt(694704));
            menuItem33.Text = Lookups.StringLookup.Get(1756092);
            menuItem33.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem35
            menuItem35.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1756149)));
            menuItem35.Name = Lookups.StringLookup.Get(1750399);
            menuItem35.Size = new Size(Lookups.IntLookup.ReadInt(694708), Lookups.IntLookup.ReadInt(694712));
            menuItem35.Text = Lookups.StringLookup.Get(1756200);
            menuItem35.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem34
            menuItem34.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1756255)));
            menuItem34.Name = Lookups.StringLookup.Get(1750555);
            menuItem34.Size = new Size(Lookups.IntLookup.ReadInt(694716), Lookups.IntLookup.ReadInt(694720));
            menuItem34.Text = Lookups.StringLookup.Get(1756302);
            menuItem34.Click += new EventHandler(OnGridMenuItemClick);
            // separator6
            separator6.Name = Lookups.StringLookup.Get(395216);
            separator6.Size = new Size(Lookups.IntLookup.ReadInt(694724), Lookups.IntLookup.ReadInt(694728));
            // menuItem12
            ToolStripItemCollection dropDownItems = menuItem12.DropDownItems;
            ToolStripItem[] dropDownArray = Lookups.ToolStripItemArrayFactory.CreateToolStripItems(Lookups.IntLookup.ReadInt(694732));
            dropDownArray[Lookups.IntLookup.ReadInt(694736)] = firstMenuItem;
            dropDownArray[Lookups.IntLookup.ReadInt(694740)] = menuItem19;
            dropDownArray[Lookups.IntLookup.ReadInt(694744)] = menuItem20;
            dropDownArray[Lookups.IntLookup.ReadInt(694748)] = fourthMenuItem;
            dropDownItems.AddRange(dropDownArray);
            menuItem12.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1756351)));
            menuItem12.Name = Lookups.StringLookup.Get(200266);
            menuItem12.Size = new Size(Lookups.IntLookup.ReadInt(694752), Lookups.IntLookup.ReadInt(694756));
            menuItem12.Text = Lookups.StringLookup.Get(1479104);
            // firstMenuItem
            firstMenuItem.Name = Lookups.StringLookup.Get(1750317);
            firstMenuItem.Size = new Size(Lookups.IntLookup.ReadInt(694760), Lookups.IntLookup.ReadInt(694764));
            firstMenuItem.Text = Lookups.StringLookup.Get(1756392);
            firstMenuItem.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem19
            menuItem19.Name = Lookups.StringLookup.Get(1750914);
            menuItem19.Size = new Size(Lookups.IntLookup.ReadInt(694768), Lookups.IntLookup.ReadInt(694772));
            menuItem19.Text = Lookups.StringLookup.Get(1749824);
            menuItem19.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem20
            menuItem20.Name = Lookups.StringLookup.Get(1750792);
            menuItem20.Size = new Size(Lookups.IntLookup.ReadInt(694776), Lookups.IntLookup.ReadInt(694780));
            menuItem20.Text = Lookups.StringLookup.Get(1498523);
            menuItem20.Click += new EventHandler(OnGridMenuItemClick);
            // fourthMenuItem
            fourthMenuItem.Name = Lookups.StringLookup.Get(1750957);
            fourthMenuItem.Size = new Size(Lookups.IntLookup.ReadInt(694784), Lookups.IntLookup.ReadInt(694788));
            fourthMenuItem.Text = Lookups.StringLookup.Get(1498687);
            fourthMenuItem.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem21
            menuItem21.Name = Lookups.StringLookup.Get(1750477);
            menuItem21.Size = new Size(Lookups.IntLookup.ReadInt(694792), Lookups.IntLookup.ReadInt(694796));
            menuItem21.Text = Lookups.StringLookup.Get(1756415);
            menuItem21.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem17
            menuItem17.Name = Lookups.StringLookup.Get(1751051);
            menuItem17.Size = new Size(Lookups.IntLookup.ReadInt(694800), Lookups.IntLookup.ReadInt(694804));
            menuItem17.Text = Lookups.StringLookup.Get(1756456);
            menuItem17.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem42
            menuItem42.Name = Lookups.StringLookup.Get(1751157);
            menuItem42.Size = new Size(Lookups.IntLookup.ReadInt(694808), Lookups.IntLookup.ReadInt(694812));
            menuItem42.Text = Lookups.StringLookup.Get(1756531);
            menuItem42.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem43
            menuItem43.Name = Lookups.StringLookup.Get(1751182);
            menuItem43.Size = new Size(Lookups.IntLookup.ReadInt(694816), Lookups.IntLookup.ReadInt(694820));
            menuItem43.Text = Lookups.StringLookup.Get(1756552);
            menuItem43.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem22
            menuItem22.Name = Lookups.StringLookup.Get(1750823);
            menuItem22.Size = new Size(Lookups.IntLookup.ReadInt(694824), Lookups.IntLookup.ReadInt(694828));
            menuItem22.Text = Lookups.StringLookup.Get(1756571);
            menuItem22.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem15
            menuItem15.Name = Lookups.StringLookup.Get(1607211);
            menuItem15.Size = new Size(Lookups.IntLookup.ReadInt(694832), Lookups.IntLookup.ReadInt(694836));
            menuItem15.Text = Lookups.StringLookup.Get(1756622);
            menuItem15.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem30
            menuItem30.Name = Lookups.StringLookup.Get(1750590);
            menuItem30.Size = new Size(Lookups.IntLookup.ReadInt(694840), Lookups.IntLookup.ReadInt(694844));
            menuItem30.Text = Lookups.StringLookup.Get(1756691);
            menuItem30.TextAlign = (ContentAlignment)Lookups.IntLookup.ReadInt(694848);
            menuItem30.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem39
            menuItem39.Name = Lookups.StringLookup.Get(1750696);
            menuItem39.Size = new Size(Lookups.IntLookup.ReadInt(694852), Lookups.IntLookup.ReadInt(694856));
            menuItem39.Text = Lookups.StringLookup.Get(1756748);
            menuItem39.Click += new EventHandler(OnGridMenuItemClick);
            // separator2
            separator2.Name = Lookups.StringLookup.Get(27393);
            separator2.Size = new Size(Lookups.IntLookup.ReadInt(694860), Lookups.IntLookup.ReadInt(694864));
            // menuItem6
            menuItem6.Name = Lookups.StringLookup.Get(1751224);
            menuItem6.Size = new Size(Lookups.IntLookup.ReadInt(694868), Lookups.IntLookup.ReadInt(694872));
            menuItem6.Text = Lookups.StringLookup.Get(1756819);
            menuItem6.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem13
            menuItem13.Name = Lookups.StringLookup.Get(1751346);
            menuItem13.Size = new Size(Lookups.IntLookup.ReadInt(694876), Lookups.IntLookup.ReadInt(694880));
            menuItem13.Text = Lookups.StringLookup.Get(987346);
            menuItem13.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem14
            menuItem14.Name = Lookups.StringLookup.Get(1751365);
            menuItem14.Size = new Size(Lookups.IntLookup.ReadInt(694884), Lookups.IntLookup.ReadInt(694888));
            menuItem14.Text = Lookups.StringLookup.Get(987369);
            menuItem14.Click += new EventHandler(OnGridMenuItemClick);
            // separator3
            separator3.Name = Lookups.StringLookup.Get(27105);
            separator3.Size = new Size(Lookups.IntLookup.ReadInt(694892), Lookups.IntLookup.ReadInt(694896));
            // menuItem7
            menuItem7.Name = Lookups.StringLookup.Get(1607877);
            menuItem7.Size = new Size(Lookups.IntLookup.ReadInt(694900), Lookups.IntLookup.ReadInt(694904));
            menuItem7.Text = Lookups.StringLookup.Get(1607902);
            menuItem7.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem8
            menuItem8.Name = Lookups.StringLookup.Get(1751132);
            menuItem8.Size = new Size(Lookups.IntLookup.ReadInt(694908), Lookups.IntLookup.ReadInt(694912));
            menuItem8.Text = Lookups.StringLookup.Get(937553);
            menuItem8.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem9
            menuItem9.Name = Lookups.StringLookup.Get(1750046);
            menuItem9.Size = new Size(Lookups.IntLookup.ReadInt(694916), Lookups.IntLookup.ReadInt(694920));
            menuItem9.Text = Lookups.StringLookup.Get(937590);
            menuItem9.Click += new EventHandler(OnGridMenuItemClick);
            // separator4
            separator4.Name = Lookups.StringLookup.Get(27244);
            separator4.Size = new Size(Lookups.IntLookup.ReadInt(694924), Lookups.IntLookup.ReadInt(694928));
            // menuItem10
            menuItem10.Name = Lookups.StringLookup.Get(1751078);
            menuItem10.Size = new Size(Lookups.IntLookup.ReadInt(694932), Lookups.IntLookup.ReadInt(694936));
            menuItem10.Text = Lookups.StringLookup.Get(1756840);
            menuItem10.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem25
            menuItem25.Name = Lookups.StringLookup.Get(1750438);
            menuItem25.Size = new Size(Lookups.IntLookup.ReadInt(694940), Lookups.IntLookup.ReadInt(694944));
            menuItem25.Text = Lookups.StringLookup.Get(1732467);
            menuItem25.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem26
            menuItem26.Name = Lookups.StringLookup.Get(1756857);
            menuItem26.Size = new Size(Lookups.IntLookup.ReadInt(694948), Lookups.IntLookup.ReadInt(694952));
            menuItem26.Text = Lookups.StringLookup.Get(1756888);
            menuItem26.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem11
            menuItem11.Name = Lookups.StringLookup.Get(1751207);
            menuItem11.Size = new Size(Lookups.IntLookup.ReadInt(694956), Lookups.IntLookup.ReadInt(694960));
            menuItem11.Text = Lookups.StringLookup.Get(1478968);
            menuItem11.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem16
            menuItem16.Name = Lookups.StringLookup.Get(200295);
            menuItem16.Size = new Size(Lookups.IntLookup.ReadInt(694964), Lookups.IntLookup.ReadInt(694968));
            menuItem16.Text = Lookups.StringLookup.Get(937463);
            menuItem16.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem24
            menuItem24.Name = Lookups.StringLookup.Get(1751482);
            menuItem24.Size = new Size(Lookups.IntLookup.ReadInt(694972), Lookups.IntLookup.ReadInt(694976));
            menuItem24.Text = Lookups.StringLookup.Get(1756943);
            menuItem24.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem36
            menuItem36.Name = Lookups.StringLookup.Get(1750643);
            menuItem36.Size = new Size(Lookups.IntLookup.ReadInt(694980), Lookups.IntLookup.ReadInt(694984));
            menuItem36.Text = Lookups.StringLookup.Get(1757006);
            menuItem36.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem38
            menuItem38.Name = Lookups.StringLookup.Get(1750516);
            menuItem38.ShortcutKeyDisplayString = "";
            menuItem38.Size = new Size(Lookups.IntLookup.ReadInt(694988), Lookups.IntLookup.ReadInt(694992));
            menuItem38.Text = Lookups.StringLookup.Get(1757073);
            menuItem38.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem40
            menuItem40.Name = Lookups.StringLookup.Get(1750157);
            menuItem40.Size = new Size(Lookups.IntLookup.ReadInt(694996), Lookups.IntLookup.ReadInt(695000));
            menuItem40.Text = Lookups.StringLookup.Get(1757186);
            menuItem40.Click += new EventHandler(OnGridMenuItemClick);
            // menuItem41
            menuItem41.Name = Lookups.StringLookup.Get(1751433);
            menuItem41.Size = new Size(Lookups.IntLookup.ReadInt(695004), Lookups.IntLookup.ReadInt(695008));
            menuItem41.Text = Lookups.StringLookup.Get(1757243);
            menuItem41.Click += new EventHandler(OnGridMenuItemClick);
            // photoEdit
            photoEdit.Dock = (DockStyle)Lookups.IntLookup.ReadInt(695012);
            photoEdit.Location = new Point(Lookups.IntLookup.ReadInt(695016), Lookups.IntLookup.ReadInt(695020));
            photoEdit.Name = Lookups.StringLookup.Get(896492);
            photoEdit.Properties.SizeMode = (DevExpress.XtraEditors.Controls.PictureSizeMode)Lookups.IntLookup.ReadInt(695024);
            photoEdit.Size = new Size(Lookups.IntLookup.ReadInt(695028), Lookups.IntLookup.ReadInt(695032));
            photoEdit.TabIndex = Lookups.IntLookup.ReadInt(695036);
            photoEdit.ToolTip = Lookups.StringLookup.Get(1757298);
            photoEdit.DoubleClick += new EventHandler(BrowseEmployeePicture);
            // groupBox
            groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)Lookups.IntLookup.ReadInt(695040);
            groupBox.Controls.Add(buttonTwentyThree);
            groupBox.Controls.Add(buttonTwenty);
            groupBox.Controls.Add(buttonEighteen);
            groupBox.Controls.Add(buttonSeventeen);
            groupBox.Controls.Add(dateEdit2);
            groupBox.Controls.Add(dateEdit3);
            groupBox.Controls.Add(reportPeriodCombo);
            groupBox.Controls.Add(comboTwo);
            groupBox.Controls.Add(buttonSixteen);
            groupBox.Controls.Add(buttonFifteen);
            groupBox.Controls.Add(label);
            groupBox.Controls.Add(buttonThirteen);
            groupBox.Controls.Add(buttonTen);
            groupBox.Controls.Add(buttonSeven);
            groupBox.Controls.Add(buttonTwelve);
            groupBox.Controls.Add(buttonEleven);
            groupBox.Controls.Add(buttonFour);
            groupBox.Controls.Add(buttonTwo);
            groupBox.Controls.Add(buttonOne);
            groupBox.Controls.Add(photoEdit);
            groupBox.Dock = (DockStyle)Lookups.IntLookup.ReadInt(695044);
            groupBox.Location = new Point(Lookups.IntLookup.ReadInt(695048), Lookups.IntLookup.ReadInt(695052));
            groupBox.Name = Lookups.StringLookup.Get(197323);
            groupBox.ShowCaption = Lookups.IntLookup.ReadInt(695056) != 0;
            groupBox.Size = new Size(Lookups.IntLookup.ReadInt(695060), Lookups.IntLookup.ReadInt(695064));
            groupBox.TabIndex = Lookups.IntLookup.ReadInt(695068);
            // buttonTwentyThree
            buttonTwentyThree.HelpText = "";
            buttonTwentyThree.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1757381)));
            buttonTwentyThree.Location = new Point(Lookups.IntLookup.ReadInt(695072), Lookups.IntLookup.ReadInt(695076));
            buttonTwentyThree.Name = Lookups.StringLookup.Get(1757460);
            buttonTwentyThree.ShowToolTips = Lookups.IntLookup.ReadInt(695080) != 0;
            buttonTwentyThree.Size = new Size(Lookups.IntLookup.ReadInt(695084), Lookups.IntLookup.ReadInt(695088));
            buttonTwentyThree.TabIndex = Lookups.IntLookup.ReadInt(695092);
            buttonTwentyThree.Text = Lookups.StringLookup.Get(1757501);
            buttonTwentyThree.Click += new EventHandler(ConvertEmployeeAddresses);
            // buttonTwenty
            buttonTwenty.HelpText = "";
            buttonTwenty.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1757528)));
            buttonTwenty.Location = new Point(Lookups.IntLookup.ReadInt(695096), Lookups.IntLookup.ReadInt(695100));
            buttonTwenty.Name = Lookups.StringLookup.Get(1757605);
            buttonTwenty.Size = new Size(Lookups.IntLookup.ReadInt(695104), Lookups.IntLookup.ReadInt(695108));
            buttonTwenty.TabIndex = Lookups.IntLookup.ReadInt(695112);
            buttonTwenty.Text = Lookups.StringLookup.Get(1757644);
            buttonTwenty.ToolTip = Lookups.StringLookup.Get(1749347);
            buttonTwenty.Click += new EventHandler(OpenScanIdentityNo);
            // buttonEighteen
            buttonEighteen.HelpText = "";
            buttonEighteen.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1478542)));
            buttonEighteen.Location = new Point(Lookups.IntLookup.ReadInt(695116), Lookups.IntLookup.ReadInt(695120));
            buttonEighteen.Name = Lookups.StringLookup.Get(759963);
            buttonEighteen.Size = new Size(Lookups.IntLookup.ReadInt(695124), Lookups.IntLookup.ReadInt(695128));
            buttonEighteen.TabIndex = Lookups.IntLookup.ReadInt(695132);
            buttonEighteen.Text = Lookups.StringLookup.Get(759990);
            buttonEighteen.Click += new EventHandler(OnFingerprintEnrollClick);
            // buttonSeventeen
            buttonSeventeen.HelpText = "";
            buttonSeventeen.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1757673)));
            buttonSeventeen.Location = new Point(Lookups.IntLookup.ReadInt(695136), Lookups.IntLookup.ReadInt(695140));
            buttonSeventeen.Name = Lookups.StringLookup.Get(1757732);
            buttonSeventeen.Size = new Size(Lookups.IntLookup.ReadInt(695144), Lookups.IntLookup.ReadInt(695148));
            buttonSeventeen.TabIndex = Lookups.IntLookup.ReadInt(695152);
            buttonSeventeen.Text = Lookups.StringLookup.Get(303681);
            buttonSeventeen.ToolTip = Lookups.StringLookup.Get(1757753);
            buttonSeventeen.Click += new EventHandler(OnEmployeeEditClick);
            // dateEdit2
            dateEdit2.BackColor = Color.Transparent;
            dateEdit2.DisableBackColor = Color.WhiteSmoke;
            dateEdit2.HelpText = "";
            dateEdit2.IsChanged = Lookups.IntLookup.ReadInt(695156) != 0;
            dateEdit2.LabelLength = Lookups.IntLookup.ReadInt(695160);
            dateEdit2.LabelText = Lookups.StringLookup.Get(11183);
            dateEdit2.Location = new Point(Lookups.IntLookup.ReadInt(695164), Lookups.IntLookup.ReadInt(695168));
            dateEdit2.Name = Lookups.StringLookup.Get(11204);
            dateEdit2.Size = new Size(Lookups.IntLookup.ReadInt(695172), Lookups.IntLookup.ReadInt(695176));
            dateEdit2.TabIndex = Lookups.IntLookup.ReadInt(695180);
            dateEdit2.Text = Lookups.StringLookup.Get(11183);
            // dateEdit3
            dateEdit3.BackColor = Color.Transparent;
            dateEdit3.DisableBackColor = Color.WhiteSmoke;
            dateEdit3.HelpText = "";
            dateEdit3.IsChanged = Lookups.IntLookup.ReadInt(695184) != 0;
            dateEdit3.LabelLength = Lookups.IntLookup.ReadInt(695188);
            dateEdit3.LabelText = Lookups.StringLookup.Get(11225);
            dateEdit3.Location = new Point(Lookups.IntLookup.ReadInt(695192), Lookups.IntLookup.ReadInt(695196));
            dateEdit3.Name = Lookups.StringLookup.Get(11244);
            dateEdit3.Size = new Size(Lookups.IntLookup.ReadInt(695200), Lookups.IntLookup.ReadInt(695204));
            dateEdit3.TabIndex = Lookups.IntLookup.ReadInt(695208);
            dateEdit3.Text = Lookups.StringLookup.Get(11225);
            // reportPeriodCombo
            reportPeriodCombo.BackColor = Color.Transparent;
            reportPeriodCombo.Font = new Font(Lookups.StringLookup.Get(2050), Lookups.IntLookup.ReadFloat(695212), (FontStyle)Lookups.IntLookup.ReadInt(695216), (GraphicsUnit)Lookups.IntLookup.ReadInt(695220), (byte)Lookups.IntLookup.ReadInt(695224));
            reportPeriodCombo.HelpText = "";
            reportPeriodCombo.LabelLength = Lookups.IntLookup.ReadInt(695228);
            reportPeriodCombo.LabelText = Lookups.StringLookup.Get(11269);
            reportPeriodCombo.Location = new Point(Lookups.IntLookup.ReadInt(695232), Lookups.IntLookup.ReadInt(695236));
            reportPeriodCombo.Name = Lookups.StringLookup.Get(11292);
            reportPeriodCombo.Size = new Size(Lookups.IntLookup.ReadInt(695240), Lookups.IntLookup.ReadInt(695244));
            reportPeriodCombo.TabIndex = Lookups.IntLookup.ReadInt(695248);
            reportPeriodCombo.Text = Lookups.StringLookup.Get(11269);
            reportPeriodCombo.ComboChange += new ComboChangedEventHandler(OnReportPeriodChanged);
            // comboTwo
            comboTwo.BackColor = Color.Transparent;
            comboTwo.DisableBackColor = Color.WhiteSmoke;
            comboTwo.HelpText = "";
            comboTwo.IsChanged = Lookups.IntLookup.ReadInt(695252) != 0;
            comboTwo.LabelLength = Lookups.IntLookup.ReadInt(695256);
            comboTwo.LabelText = Lookups.StringLookup.Get(401167);
            comboTwo.Location = new Point(Lookups.IntLookup.ReadInt(695260), Lookups.IntLookup.ReadInt(695264));
            comboTwo.Name = Lookups.StringLookup.Get(391600);
            comboTwo.Size = new Size(Lookups.IntLookup.ReadInt(695268), Lookups.IntLookup.ReadInt(695272));
            comboTwo.TabIndex = Lookups.IntLookup.ReadInt(695276);
            comboTwo.Text = Lookups.StringLookup.Get(401167);
            toolTipController.SetTitle(comboTwo, Lookups.StringLookup.Get(381247));
            toolTipController.SetToolTip(comboTwo, Lookups.StringLookup.Get(391633));
            comboTwo.ComboChange += new EventHandler(RefreshEmployeeViewShowError);
            // buttonSixteen
            buttonSixteen.Appearance.Options.UseTextOptions = Lookups.IntLookup.ReadInt(695280) != 0;
            buttonSixteen.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Lookups.IntLookup.ReadInt(695284);
            buttonSixteen.HelpText = "";
            buttonSixteen.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1757822)));
            buttonSixteen.Location = new Point(Lookups.IntLookup.ReadInt(695288), Lookups.IntLookup.ReadInt(695292));
            buttonSixteen.Name = Lookups.StringLookup.Get(1757901);
            buttonSixteen.Size = new Size(Lookups.IntLookup.ReadInt(695296), Lookups.IntLookup.ReadInt(695300));
            buttonSixteen.TabIndex = Lookups.IntLookup.ReadInt(695304);
            buttonSixteen.Text = Lookups.StringLookup.Get(1757942);
            buttonSixteen.ToolTip = Lookups.StringLookup.Get(1749187);
            buttonSixteen.Click += new EventHandler(OnContractAllListClick);
            // buttonFifteen
            buttonFifteen.HelpText = "";
            buttonFifteen.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1757969)));
            buttonFifteen.Location = new Point(Lookups.IntLookup.ReadInt(695308), Lookups.IntLookup.ReadInt(695312));
            buttonFifteen.Name = Lookups.StringLookup.Get(1758034);
            buttonFifteen.Size = new Size(Lookups.IntLookup.ReadInt(695316), Lookups.IntLookup.ReadInt(695320));
            buttonFifteen.TabIndex = Lookups.IntLookup.ReadInt(695324);
            buttonFifteen.ToolTip = Lookups.StringLookup.Get(1748368);
            buttonFifteen.Click += new EventHandler(OnCheckStartDateStatus);
            // label
            label.AutoSize = Lookups.IntLookup.ReadInt(695328) != 0;
            label.HelpText = "";
            label.Location = new Point(Lookups.IntLookup.ReadInt(695332), Lookups.IntLookup.ReadInt(695336));
            label.Name = Lookups.StringLookup.Get(1758061);
            label.Size = new Size(Lookups.IntLookup.ReadInt(695340), Lookups.IntLookup.ReadInt(695344));
            label.TabIndex = Lookups.IntLookup.ReadInt(695348);
            toolTipController.SetTitle(label, Lookups.StringLookup.Get(1758094));
            // buttonThirteen
            buttonThirteen.Appearance.Options.UseTextOptions = Lookups.IntLookup.ReadInt(695352) != 0;
            buttonThirteen.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Lookups.IntLookup.ReadInt(695356);
            buttonThirteen.HelpText = "";
            buttonThirteen.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1758215)));
            buttonThirteen.Location = new Point(Lookups.IntLookup.ReadInt(695360), Lookups.IntLookup.ReadInt(695364));
            buttonThirteen.Name = Lookups.StringLookup.Get(1758292);
            buttonThirteen.Size = new Size(Lookups.IntLookup.ReadInt(695368), Lookups.IntLookup.ReadInt(695372));
            buttonThirteen.TabIndex = Lookups.IntLookup.ReadInt(695376);
            buttonThirteen.Text = Lookups.StringLookup.Get(1758331);
            buttonThirteen.ToolTip = Lookups.StringLookup.Get(1748667);
            buttonThirteen.Click += new EventHandler(OnContractExpListClick);
            // buttonTen
            buttonTen.HelpText = "";
            buttonTen.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1758364)));
            buttonTen.Location = new Point(Lookups.IntLookup.ReadInt(695380), Lookups.IntLookup.ReadInt(695384));
            buttonTen.Name = Lookups.StringLookup.Get(1735366);
            buttonTen.Size = new Size(Lookups.IntLookup.ReadInt(695388), Lookups.IntLookup.ReadInt(695392));
            buttonTen.TabIndex = Lookups.IntLookup.ReadInt(695396);
            buttonTen.Text = Lookups.StringLookup.Get(1758431);
            buttonTen.ToolTip = Lookups.StringLookup.Get(1749570);
            buttonTen.Click += new EventHandler(OnAddEmployeeClick);
            // buttonSeven
            buttonSeven.Appearance.Options.UseTextOptions = Lookups.IntLookup.ReadInt(695400) != 0;
            buttonSeven.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Lookups.IntLookup.ReadInt(695404);
            buttonSeven.HelpText = "";
            buttonSeven.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1758456)));
            buttonSeven.Location = new Point(Lookups.IntLookup.ReadInt(695408), Lookups.IntLookup.ReadInt(695412));
            buttonSeven.Name = Lookups.StringLookup.Get(1758521);
            buttonSeven.Size = new Size(Lookups.IntLookup.ReadInt(695416), Lookups.IntLookup.ReadInt(695420));
            buttonSeven.TabIndex = Lookups.IntLookup.ReadInt(695424);
            buttonSeven.Text = Lookups.StringLookup.Get(1758548);
            buttonSeven.ToolTip = Lookups.StringLookup.Get(1758579);
            buttonSeven.Click += new EventHandler(OnImportCvEmployees);
            // buttonTwelve
            buttonTwelve.Appearance.Options.UseTextOptions = Lookups.IntLookup.ReadInt(695428) != 0;
            buttonTwelve.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Lookups.IntLookup.ReadInt(695432);
            buttonTwelve.HelpText = "";
            buttonTwelve.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1758688)));
            buttonTwelve.Location = new Point(Lookups.IntLookup.ReadInt(695436), Lookups.IntLookup.ReadInt(695440));
            buttonTwelve.Name = Lookups.StringLookup.Get(1758773);
            buttonTwelve.Size = new Size(Lookups.IntLookup.ReadInt(695444), Lookups.IntLookup.ReadInt(695448));
            buttonTwelve.TabIndex = Lookups.IntLookup.ReadInt(695452);
            buttonTwelve.Text = Lookups.StringLookup.Get(1758820);
            buttonTwelve.ToolTip = Lookups.StringLookup.Get(1749019);
            buttonTwelve.Click += new EventHandler(OnStatusEditClick);
            // buttonEleven
            buttonEleven.Appearance.Options.UseTextOptions = Lookups.IntLookup.ReadInt(695456) != 0;
            buttonEleven.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Lookups.IntLookup.ReadInt(695460);
            buttonEleven.HelpText = "";
            buttonEleven.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1758861)));
            buttonEleven.Location = new Point(Lookups.IntLookup.ReadInt(695464), Lookups.IntLookup.ReadInt(695468));
            buttonEleven.Name = Lookups.StringLookup.Get(1758940);
            buttonEleven.Size = new Size(Lookups.IntLookup.ReadInt(695472), Lookups.IntLookup.ReadInt(695476));
            buttonEleven.TabIndex = Lookups.IntLookup.ReadInt(695480);
            buttonEleven.Text = Lookups.StringLookup.Get(1758981);
            buttonEleven.ToolTip = Lookups.StringLookup.Get(1748833);
            buttonEleven.Click += new EventHandler(OnPositionExpViewEditClick);
            // buttonFour
            buttonFour.HelpText = "";
            buttonFour.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1759026)));
            buttonFour.Location = new Point(Lookups.IntLookup.ReadInt(695484), Lookups.IntLookup.ReadInt(695488));
            buttonFour.Name = Lookups.StringLookup.Get(1759093);
            buttonFour.Size = new Size(Lookups.IntLookup.ReadInt(695492), Lookups.IntLookup.ReadInt(695496));
            buttonFour.TabIndex = Lookups.IntLookup.ReadInt(695500);
            buttonFour.ToolTip = Lookups.StringLookup.Get(1748161);
            buttonFour.Click += new EventHandler(OnCheckFutureClick);
            // buttonTwo
            buttonTwo.HelpText = "";
            buttonTwo.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(1759122)));
            buttonTwo.Location = new Point(Lookups.IntLookup.ReadInt(695504), Lookups.IntLookup.ReadInt(695508));
            buttonTwo.Name = Lookups.StringLookup.Get(1759191);
            buttonTwo.Size = new Size(Lookups.IntLookup.ReadInt(695512), Lookups.IntLookup.ReadInt(695516));
            buttonTwo.TabIndex = Lookups.IntLookup.ReadInt(695520);
            buttonTwo.ToolTip = Lookups.StringLookup.Get(1747955);
            buttonTwo.Click += new EventHandler(OnSyncEmployeeClick);
            // buttonOne
            buttonOne.HelpText = "";
            buttonOne.ImageOptions.Image = Lookups.ImageLoader.Cast(ResourceLookup.GetObject(Lookups.StringLookup.Get(742942)));
            buttonOne.Location = new Point(Lookups.IntLookup.ReadInt(695524), Lookups.IntLookup.ReadInt(695528));
            buttonOne.Name = Lookups.StringLookup.Get(28756);
            buttonOne.Size = new Size(Lookups.IntLookup.ReadInt(695532), Lookups.IntLookup.ReadInt(695536));
            buttonOne.TabIndex = Lookups.IntLookup.ReadInt(695540);
            buttonOne.ToolTip = Lookups.StringLookup.Get(1747787);
            buttonOne.Click += new EventHandler(RefreshEmployeeView);
            // dateEdit
            dateEdit.BackColor = Color.Transparent;
            dateEdit.DisableBackColor = Color.WhiteSmoke;
            dateEdit.HelpText = "";
            dateEdit.IsChanged = Lookups.IntLookup.ReadInt(695544) != 0;
            dateEdit.LabelLength = Lookups.IntLookup.ReadInt(695548);
            dateEdit.LabelText = Lookups.StringLookup.Get(1759222);
            dateEdit.Location = new Point(Lookups.IntLookup.ReadInt(695552), Lookups.IntLookup.ReadInt(695556));
            dateEdit.Name = Lookups.StringLookup.Get(1730182);
            dateEdit.Size = new Size(Lookups.IntLookup.ReadInt(695560), Lookups.IntLookup.ReadInt(695564));
            dateEdit.TabIndex = Lookups.IntLookup.ReadInt(695568);
            dateEdit.Text = Lookups.StringLookup.Get(1759222);
            // buttonThree
            buttonThree.HelpText = "";
            buttonThree.Location = new Point(Lookups.IntLookup.ReadInt(695572), Lookups.IntLookup.ReadInt(695576));
            buttonThree.Name = Lookups.StringLookup.Get(1730105);
            buttonThree.Size = new Size(Lookups.IntLookup.ReadInt(695580), Lookups.IntLookup.ReadInt(695584));
            buttonThree.TabIndex = Lookups.IntLookup.ReadInt(695588);
            buttonThree.Text = Lookups.StringLookup.Get(1737938);
            buttonThree.ToolTip = Lookups.StringLookup.Get(197511);
            buttonThree.Click += new EventHandler(ImportData);
            // importTypeCombo
            importTypeCombo.BackColor = Color.Transparent;
            importTypeCombo.DisableBackColor = Color.WhiteSmoke;
            importTypeCombo.HelpText = "";
            importTypeCombo.IsChanged = Lookups.IntLookup.ReadInt(695592) != 0;
            importTypeCombo.LabelLength = Lookups.IntLookup.ReadInt(695596);
            importTypeCombo.LabelText = Lookups.StringLookup.Get(1759259);
            importTypeCombo.Location = new Point(Lookups.IntLookup.ReadInt(695600), Lookups.IntLookup.ReadInt(695604));
            importTypeCombo.Name = Lookups.StringLookup.Get(1759282);
            importTypeCombo.Size = new Size(Lookups.IntLookup.ReadInt(695608), Lookups.IntLookup.ReadInt(695612));
            importTypeCombo.TabIndex = Lookups.IntLookup.ReadInt(695616);
            importTypeCombo.Text = Lookups.StringLookup.Get(1759259);
            // buttonFive
            buttonFive.HelpText = "";
            buttonFive.Location = new Point(Lookups.IntLookup.ReadInt(695620), Lookups.IntLookup.ReadInt(695624));
            buttonFive.Name = Lookups.StringLookup.Get(1759315);
            buttonFive.Size = new Size(Lookups.IntLookup.ReadInt(695628), Lookups.IntLookup.ReadInt(695632));
            buttonFive.TabIndex = Lookups.IntLookup.ReadInt(695636);
            buttonFive.TabStop = Lookups.IntLookup.ReadInt(695640) != 0;
            buttonFive.Text = Lookups.StringLookup.Get(1759348);
            buttonFive.ToolTip = Lookups.StringLookup.Get(197511);
            buttonFive.Click += new EventHandler(OnUpdateEmployeeNames);
            // buttonSix
            buttonSix.HelpText = "";
            buttonSix.Location = new Point(Lookups.IntLookup.ReadInt(695644), Lookups.IntLookup.ReadInt(695648));
            buttonSix.Name = Lookups.StringLookup.Get(1759375);
            buttonSix.Size = new Size(Lookups.IntLookup.ReadInt(695652), Lookups.IntLookup.ReadInt(695656));
            buttonSix.TabIndex = Lookups.IntLookup.ReadInt(695660);
            buttonSix.TabStop = Lookups.IntLookup.ReadInt(695664) != 0;
            buttonSix.Text = Lookups.StringLookup.Get(1759422);
            buttonSix.ToolTip = Lookups.StringLookup.Get(1759461);
            buttonSix.Click += new EventHandler(OnRecalculateBasicSalary);
            // buttonEight
            buttonEight.HelpText = "";
            buttonEight.Location = new Point(Lookups.IntLookup.ReadInt(695668), Lookups.IntLookup.ReadInt(695672));
            buttonEight.Name = Lookups.StringLookup.Get(1759566);
            buttonEight.Size = new Size(Lookups.IntLookup.ReadInt(695676), Lookups.IntLookup.ReadInt(695680));
            buttonEight.TabIndex = Lookups.IntLookup.ReadInt(695684);
            buttonEight.Text = Lookups.StringLookup.Get(1759603);
            buttonEight.ToolTip = Lookups.StringLookup.Get(1759634);
            buttonEight.Click += new EventHandler(OnCheckDuplicateDate);
            // buttonNine
            buttonNine.HelpText = "";
            buttonNine.Location = new Point(Lookups.IntLookup.ReadInt(695688), Lookups.IntLookup.ReadInt(695692));
            buttonNine.Name = Lookups.StringLookup.Get(1759778);
            buttonNine.Size = new Size(Lookups.IntLookup.ReadInt(695696), Lookups.IntLookup.ReadInt(695700));
            buttonNine.TabIndex = Lookups.IntLookup.ReadInt(695704);
            buttonNine.Text = Lookups.StringLookup.Get(1759823);
            buttonNine.ToolTip = Lookups.StringLookup.Get(1759846);
            buttonNine.Click += new EventHandler(OnSplitEmployeeNames);
            // buttonFourteen
            buttonFourteen.HelpText = "";
            buttonFourteen.Location = new Point(Lookups.IntLookup.ReadInt(695708), Lookups.IntLookup.ReadInt(695712));
            buttonFourteen.Name = Lookups.StringLookup.Get(1759897);
            buttonFourteen.Size = new Size(Lookups.IntLookup.ReadInt(695716), Lookups.IntLookup.ReadInt(695720));
            buttonFourteen.TabIndex = Lookups.IntLookup.ReadInt(695724);
            buttonFourteen.TabStop = Lookups.IntLookup.ReadInt(695728) != 0;
            buttonFourteen.Text = Lookups.StringLookup.Get(1759972);
            buttonFourteen.ToolTip = Lookups.StringLookup.Get(1760007);
            buttonFourteen.Click += new EventHandler(OnUpdateStartDateClick);
            // buttonNineteen
            buttonNineteen.Appearance.Options.UseTextOptions = Lookups.IntLookup.ReadInt(695732) != 0;
            buttonNineteen.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)Lookups.IntLookup.ReadInt(695736);
            buttonNineteen.HelpText = "";
            buttonNineteen.Location = new Point(Lookups.IntLookup.ReadInt(695740), Lookups.IntLookup.ReadInt(695744));
            buttonNineteen.Name = Lookups.StringLookup.Get(1760217);
            buttonNineteen.Size = new Size(Lookups.IntLookup.ReadInt(695748), Lookups.IntLookup.ReadInt(695752));
            buttonNineteen.TabIndex = Lookups.IntLookup.ReadInt(695756);
            buttonNineteen.Text = Lookups.StringLookup.Get(1760248);
            buttonNineteen.Click += new EventHandler(UpdateEnglishAddresses);
            // buttonTwentyOne
            buttonTwentyOne.HelpText = "";
            buttonTwentyOne.Location = new Point(Lookups.IntLookup.ReadInt(695760), Lookups.IntLookup.ReadInt(695764));
            buttonTwentyOne.Name = Lookups.StringLookup.Get(94905);
            buttonTwentyOne.Size = new Size(Lookups.IntLookup.ReadInt(695768), Lookups.IntLookup.ReadInt(695772));
            buttonTwentyOne.TabIndex = Lookups.IntLookup.ReadInt(695776);
            buttonTwentyOne.TabStop = Lookups.IntLookup.ReadInt(695780) != 0;
            buttonTwentyOne.Text = Lookups.StringLookup.Get(1760271);
            buttonTwentyOne.ToolTip = Lookups.StringLookup.Get(1760271);
            buttonTwentyOne.Click += new EventHandler(ShowAddColumnInfo);
            // buttonTwentyTwo
            buttonTwentyTwo.HelpText = "";
            buttonTwentyTwo.Location = new Point(Lookups.IntLookup.ReadInt(695784), Lookups.IntLookup.ReadInt(695788));
            buttonTwentyTwo.Name = Lookups.StringLookup.Get(319196);
            buttonTwentyTwo.Size = new Size(Lookups.IntLookup.ReadInt(695792), Lookups.IntLookup.ReadInt(695796));
            buttonTwentyTwo.TabIndex = Lookups.IntLookup.ReadInt(695800);
            buttonTwentyTwo.TabStop = Lookups.IntLookup.ReadInt(695804) != 0;
            buttonTwentyTwo.Text = Lookups.StringLookup.Get(319215);
            buttonTwentyTwo.ToolTip = Lookups.StringLookup.Get(1760308);
            buttonTwentyTwo.Click += new EventHandler(RunSysFormCalculation);
            // form
            AutoScaleDimensions = new SizeF(Lookups.IntLookup.ReadFloat(695808), Lookups.IntLookup.ReadFloat(695812));
            AutoScaleMode = (AutoScaleMode)Lookups.IntLookup.ReadInt(695816);
            ClientSize = new Size(Lookups.IntLookup.ReadInt(695820), Lookups.IntLookup.ReadInt(695824));
            Controls.Add(groupBox);
            Margin = new Padding(Lookups.IntLookup.ReadInt(695828), Lookups.IntLookup.ReadInt(695832), Lookups.IntLookup.ReadInt(695836), Lookups.IntLookup.ReadInt(695840));
            Name = Lookups.StringLookup.Get(1760345);
            Text = Lookups.StringLookup.Get(1760345);
            Controls.SetChildIndex(toolbar, Lookups.IntLookup.ReadInt(695844));
            Controls.SetChildIndex(palBottom, Lookups.IntLookup.ReadInt(695848));
            Controls.SetChildIndex(groupBox, Lookups.IntLookup.ReadInt(695852));
            Controls.SetChildIndex(palMain, Lookups.IntLookup.ReadInt(695856));
            ((ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(Lookups.IntLookup.ReadInt(695860) != 0);
            ((ISupportInitialize)palBottom).EndInit();
            ((ISupportInitialize)palRight).EndInit();
            palRight.ResumeLayout(Lookups.IntLookup.ReadInt(695864) != 0);
            gridContextMenu.ResumeLayout(Lookups.IntLookup.ReadInt(695868) != 0);
            ((ISupportInitialize)photoEdit.Properties).EndInit();
            ((ISupportInitialize)groupBox).EndInit();
            groupBox.ResumeLayout(Lookups.IntLookup.ReadInt(695872) != 0);
            groupBox.PerformLayout();
            ResumeLayout(Lookups.IntLookup.ReadInt(695876) != 0);
        }
    }
}
