using Resources;

namespace GARRERIA.HRMUI.PIT
{
    partial class FrmPr_Pit_Data
    {
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIACalculatorCom calculator;
        private GARRERIA.Base.Controls.GARRERIAButton fifthActionButton;
        private GARRERIA.Base.Controls.GARRERIAButton copyButton;
        private GARRERIA.Base.Controls.GARRERIAButton closeButton;
        private GARRERIA.Base.Controls.GARRERIAButton refreshButton;
        private GARRERIA.Base.Controls.GARRERIAButton exportButton;
        private GARRERIA.Base.Controls.GARRERIAButton firstActionButton;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom periodCombo;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripSeparator contextSeparatorFour;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemFour;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemFive;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemSix;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemSeven;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemEight;
        private System.Windows.Forms.ToolStripSeparator contextSeparatorOne;
        private System.Windows.Forms.ToolStripSeparator contextSeparatorTwo;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemOne;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemTwo;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItemThree;
        private System.Windows.Forms.ToolStripSeparator contextSeparatorThree;
        private GARRERIA.Base.Controls.GARRERIAGroupBox filterGroupBox;
        private GARRERIA.Base.Controls.GARRERIACheckCom createSubFolderCheck;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom quarterCombo;
        private GARRERIA.Base.Controls.GARRERIAButton okButton;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom taxLevelCombo;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(System.Type.GetTypeFromHandle(PitDataFormHandle.GetTypeHandle()));
            this.calculator = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.fifthActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.copyButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.refreshButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.firstActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextSeparatorFour = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemFour = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemFive = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemSix = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemSeven = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemEight = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.contextSeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItemOne = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItemThree = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparatorThree = new System.Windows.Forms.ToolStripSeparator();
            this.filterGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.createSubFolderCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.quarterCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.okButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.taxLevelCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).BeginInit();
            this.filterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.ReadInt(202000) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.ReadInt(202004), IntConstants.ReadInt(202008));
            this.groupGrid.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202012));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.ReadInt(202016), IntConstants.ReadInt(202020));
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.ReadInt(202024);
            this.groupBox.Controls.Add(this.taxLevelCombo);
            this.groupBox.Controls.Add(this.filterGroupBox);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Controls.Add(this.calculator);
            this.groupBox.Controls.Add(this.firstActionButton);
            this.groupBox.Controls.Add(this.fifthActionButton);
            this.groupBox.Controls.Add(this.closeButton);
            this.groupBox.Controls.Add(this.exportButton);
            this.groupBox.Controls.Add(this.copyButton);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)IntConstants.ReadInt(202028);
            this.groupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(202032), IntConstants.ReadInt(202036));
            this.groupBox.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202040));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(202044), IntConstants.ReadInt(202048));
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202052));
            this.split.Size = new System.Drawing.Size(IntConstants.ReadInt(202056), IntConstants.ReadInt(202060));
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202064));
            this.groupTop.Size = new System.Drawing.Size(IntConstants.ReadInt(202068), IntConstants.ReadInt(202072));
            // 
            // calculator
            // 
            this.calculator.Font = new System.Drawing.Font(StringTable.Get(11426), IntConstants.ReadFloat(202076), (System.Drawing.FontStyle)IntConstants.ReadInt(202080), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(202084), (byte)IntConstants.ReadInt(202088));
            this.calculator.ForeColor = System.Drawing.Color.Magenta;
            this.calculator.HelpText = StringTable.Get(388671);
            this.calculator.IsChanged = IntConstants.ReadInt(202092) != 0;
            this.calculator.LabelText = StringTable.Get(388704);
            this.calculator.Location = new System.Drawing.Point(IntConstants.ReadInt(202096), IntConstants.ReadInt(202100));
            this.calculator.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202104));
            this.calculator.Name = StringTable.Get(388721);
            this.calculator.Size = new System.Drawing.Size(IntConstants.ReadInt(202108), IntConstants.ReadInt(202112));
            this.calculator.TabIndex = IntConstants.ReadInt(202116);
            this.calculator.Text = StringTable.Get(388704);
            // 
            // fifthActionButton
            // 
            this.fifthActionButton.HelpText = "";
            this.fifthActionButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(307143)));
            this.fifthActionButton.Location = new System.Drawing.Point(IntConstants.ReadInt(202120), IntConstants.ReadInt(202124));
            this.fifthActionButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202128));
            this.fifthActionButton.Name = StringTable.Get(307218);
            this.fifthActionButton.Size = new System.Drawing.Size(IntConstants.ReadInt(202132), IntConstants.ReadInt(202136));
            this.fifthActionButton.TabIndex = IntConstants.ReadInt(202140);
            this.fifthActionButton.Text = StringTable.Get(307255);
            this.fifthActionButton.ToolTip = StringTable.Get(307276);
            this.fifthActionButton.Click += new System.EventHandler(this.OnRecalculateClick);
            // 
            // copyButton
            // 
            this.copyButton.HelpText = "";
            this.copyButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(412325)));
            this.copyButton.Location = new System.Drawing.Point(IntConstants.ReadInt(202144), IntConstants.ReadInt(202148));
            this.copyButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202152));
            this.copyButton.Name = StringTable.Get(388838);
            this.copyButton.Size = new System.Drawing.Size(IntConstants.ReadInt(202156), IntConstants.ReadInt(202160));
            this.copyButton.TabIndex = IntConstants.ReadInt(202164);
            this.copyButton.Text = StringTable.Get(388867);
            this.copyButton.ToolTip = StringTable.Get(388874);
            this.copyButton.Click += new System.EventHandler(this.ImportPitData);
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(94848)));
            this.closeButton.Location = new System.Drawing.Point(IntConstants.ReadInt(202168), IntConstants.ReadInt(202172));
            this.closeButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202176));
            this.closeButton.Name = StringTable.Get(94905);
            this.closeButton.Size = new System.Drawing.Size(IntConstants.ReadInt(202180), IntConstants.ReadInt(202184));
            this.closeButton.TabIndex = IntConstants.ReadInt(202188);
            this.closeButton.ToolTip = StringTable.Get(389548);
            this.closeButton.Click += new System.EventHandler(this.OnConfigureClick);
            // 
            // refreshButton
            // 
            this.refreshButton.HelpText = "";
            this.refreshButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(321846)));
            this.refreshButton.Location = new System.Drawing.Point(IntConstants.ReadInt(202192), IntConstants.ReadInt(202196));
            this.refreshButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202200));
            this.refreshButton.Name = StringTable.Get(321921);
            this.refreshButton.Size = new System.Drawing.Size(IntConstants.ReadInt(202204), IntConstants.ReadInt(202208));
            this.refreshButton.TabIndex = IntConstants.ReadInt(202212);
            this.refreshButton.ToolTip = StringTable.Get(321958);
            this.refreshButton.Click += new System.EventHandler(this.OnPrintSalaryClick);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(412392)));
            this.exportButton.Location = new System.Drawing.Point(IntConstants.ReadInt(202216), IntConstants.ReadInt(202220));
            this.exportButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202224));
            this.exportButton.Name = StringTable.Get(57184);
            this.exportButton.Size = new System.Drawing.Size(IntConstants.ReadInt(202228), IntConstants.ReadInt(202232));
            this.exportButton.TabIndex = IntConstants.ReadInt(202236);
            this.exportButton.Text = StringTable.Get(57213);
            this.exportButton.ToolTip = StringTable.Get(289871);
            this.exportButton.Click += new System.EventHandler(this.OnOpenSalaryLockClick);
            // 
            // firstActionButton
            // 
            this.firstActionButton.HelpText = "";
            this.firstActionButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(305201)));
            this.firstActionButton.Location = new System.Drawing.Point(IntConstants.ReadInt(202240), IntConstants.ReadInt(202244));
            this.firstActionButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202248));
            this.firstActionButton.Name = StringTable.Get(305258);
            this.firstActionButton.Size = new System.Drawing.Size(IntConstants.ReadInt(202252), IntConstants.ReadInt(202256));
            this.firstActionButton.TabIndex = IntConstants.ReadInt(202260);
            this.firstActionButton.Text = StringTable.Get(305277);
            this.firstActionButton.ToolTip = StringTable.Get(604826);
            this.firstActionButton.Click += new System.EventHandler(this.ImportEmployeeTax);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font(StringTable.Get(2050), IntConstants.ReadFloat(202264), (System.Drawing.FontStyle)IntConstants.ReadInt(202268), (System.Drawing.GraphicsUnit)IntConstants.ReadInt(202272), (byte)IntConstants.ReadInt(202276));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = IntConstants.ReadInt(202280);
            this.periodCombo.LabelText = StringTable.Get(11269);
            this.periodCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(202284), IntConstants.ReadInt(202288));
            this.periodCombo.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202292));
            this.periodCombo.Name = StringTable.Get(11292);
            this.periodCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(202296), IntConstants.ReadInt(202300));
            this.periodCombo.TabIndex = IntConstants.ReadInt(202304);
            this.periodCombo.Text = StringTable.Get(11269);
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnComboChanged);
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(IntConstants.ReadInt(202308), IntConstants.ReadInt(202312));
            System.Windows.Forms.ToolStripItem[] menuItems = ToolStripItemArrayFactory.CreateToolStripItems(IntConstants.ReadInt(202316));
            menuItems[IntConstants.ReadInt(202320)] = this.contextSeparatorFour;
            menuItems[IntConstants.ReadInt(202324)] = this.contextMenuItemFour;
            menuItems[IntConstants.ReadInt(202328)] = this.contextMenuItemFive;
            menuItems[IntConstants.ReadInt(202332)] = this.contextMenuItemSix;
            menuItems[IntConstants.ReadInt(202336)] = this.contextMenuItemSeven;
            menuItems[IntConstants.ReadInt(202340)] = this.contextMenuItemEight;
            menuItems[IntConstants.ReadInt(202344)] = this.contextSeparatorOne;
            menuItems[IntConstants.ReadInt(202348)] = this.contextSeparatorTwo;
            menuItems[IntConstants.ReadInt(202352)] = this.contextMenuItemOne;
            menuItems[IntConstants.ReadInt(202356)] = this.contextMenuItemTwo;
            menuItems[IntConstants.ReadInt(202360)] = this.contextMenuItemThree;
            menuItems[IntConstants.ReadInt(202364)] = this.contextSeparatorThree;
            this.gridContextMenu.Items.AddRange(menuItems);
            this.gridContextMenu.Name = StringTable.Get(26962);
            this.gridContextMenu.Size = new System.Drawing.Size(IntConstants.ReadInt(202368), IntConstants.ReadInt(202372));
            // 
            // contextSeparatorFour
            // 
            this.contextSeparatorFour.Name = StringTable.Get(390593);
            this.contextSeparatorFour.Size = new System.Drawing.Size(IntConstants.ReadInt(202376), IntConstants.ReadInt(202380));
            // 
            // contextMenuItemFour
            // 
            this.contextMenuItemFour.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(390632)));
            this.contextMenuItemFour.Name = StringTable.Get(385143);
            this.contextMenuItemFour.Size = new System.Drawing.Size(IntConstants.ReadInt(202384), IntConstants.ReadInt(202388));
            this.contextMenuItemFour.Text = StringTable.Get(390667);
            this.contextMenuItemFour.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItemFive
            // 
            this.contextMenuItemFive.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(390720)));
            this.contextMenuItemFive.Name = StringTable.Get(385166);
            this.contextMenuItemFive.Size = new System.Drawing.Size(IntConstants.ReadInt(202392), IntConstants.ReadInt(202396));
            this.contextMenuItemFive.Text = StringTable.Get(390755);
            this.contextMenuItemFive.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItemSix
            // 
            this.contextMenuItemSix.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(390806)));
            this.contextMenuItemSix.Name = StringTable.Get(384672);
            this.contextMenuItemSix.Size = new System.Drawing.Size(IntConstants.ReadInt(202400), IntConstants.ReadInt(202404));
            this.contextMenuItemSix.Text = StringTable.Get(390845);
            this.contextMenuItemSix.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItemSeven
            // 
            this.contextMenuItemSeven.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(390884)));
            this.contextMenuItemSeven.Name = StringTable.Get(385189);
            this.contextMenuItemSeven.Size = new System.Drawing.Size(IntConstants.ReadInt(202408), IntConstants.ReadInt(202412));
            this.contextMenuItemSeven.Text = StringTable.Get(390921);
            this.contextMenuItemSeven.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItemEight
            // 
            this.contextMenuItemEight.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(390183)));
            this.contextMenuItemEight.Name = StringTable.Get(384844);
            this.contextMenuItemEight.Size = new System.Drawing.Size(IntConstants.ReadInt(202416), IntConstants.ReadInt(202420));
            this.contextMenuItemEight.Text = StringTable.Get(390244);
            this.contextMenuItemEight.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparatorOne
            // 
            this.contextSeparatorOne.Name = StringTable.Get(27105);
            this.contextSeparatorOne.Size = new System.Drawing.Size(IntConstants.ReadInt(202424), IntConstants.ReadInt(202428));
            // 
            // contextSeparatorTwo
            // 
            this.contextSeparatorTwo.Name = StringTable.Get(27244);
            this.contextSeparatorTwo.Size = new System.Drawing.Size(IntConstants.ReadInt(202432), IntConstants.ReadInt(202436));
            // 
            // contextMenuItemOne
            // 
            this.contextMenuItemOne.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(391372)));
            this.contextMenuItemOne.Name = StringTable.Get(385214);
            this.contextMenuItemOne.Size = new System.Drawing.Size(IntConstants.ReadInt(202440), IntConstants.ReadInt(202444));
            this.contextMenuItemOne.Text = StringTable.Get(391441);
            this.contextMenuItemOne.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItemTwo
            // 
            this.contextMenuItemTwo.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(391484)));
            this.contextMenuItemTwo.Name = StringTable.Get(385034);
            this.contextMenuItemTwo.Size = new System.Drawing.Size(IntConstants.ReadInt(202448), IntConstants.ReadInt(202452));
            this.contextMenuItemTwo.Text = StringTable.Get(2411);
            this.contextMenuItemTwo.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItemThree
            // 
            this.contextMenuItemThree.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(290726)));
            this.contextMenuItemThree.Name = StringTable.Get(289471);
            this.contextMenuItemThree.Size = new System.Drawing.Size(IntConstants.ReadInt(202456), IntConstants.ReadInt(202460));
            this.contextMenuItemThree.Text = StringTable.Get(298158);
            this.contextMenuItemThree.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparatorThree
            // 
            this.contextSeparatorThree.Name = StringTable.Get(201203);
            this.contextSeparatorThree.Size = new System.Drawing.Size(IntConstants.ReadInt(202464), IntConstants.ReadInt(202468));
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.createSubFolderCheck);
            this.filterGroupBox.Controls.Add(this.quarterCombo);
            this.filterGroupBox.Controls.Add(this.okButton);
            this.filterGroupBox.Controls.Add(this.refreshButton);
            this.filterGroupBox.Location = new System.Drawing.Point(IntConstants.ReadInt(202472), IntConstants.ReadInt(202476));
            this.filterGroupBox.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202480));
            this.filterGroupBox.Name = StringTable.Get(604869);
            this.filterGroupBox.Size = new System.Drawing.Size(IntConstants.ReadInt(202484), IntConstants.ReadInt(202488));
            this.filterGroupBox.TabIndex = IntConstants.ReadInt(202492);
            this.filterGroupBox.Text = StringTable.Get(604902);
            // 
            // createSubFolderCheck
            // 
            this.createSubFolderCheck.BackColor = System.Drawing.Color.Transparent;
            this.createSubFolderCheck.HelpText = "";
            this.createSubFolderCheck.LabelLenght = IntConstants.ReadInt(202496);
            this.createSubFolderCheck.LabelText = StringTable.Get(604927);
            this.createSubFolderCheck.Location = new System.Drawing.Point(IntConstants.ReadInt(202500), IntConstants.ReadInt(202504));
            this.createSubFolderCheck.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202508));
            this.createSubFolderCheck.Name = StringTable.Get(604958);
            this.createSubFolderCheck.Size = new System.Drawing.Size(IntConstants.ReadInt(202512), IntConstants.ReadInt(202516));
            this.createSubFolderCheck.TabIndex = IntConstants.ReadInt(202520);
            this.createSubFolderCheck.Text = StringTable.Get(604927);
            // 
            // quarterCombo
            // 
            this.quarterCombo.BackColor = System.Drawing.Color.Transparent;
            this.quarterCombo.HelpText = "";
            this.quarterCombo.LabelText = StringTable.Get(604989);
            this.quarterCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(202524), IntConstants.ReadInt(202528));
            this.quarterCombo.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202532));
            this.quarterCombo.Name = StringTable.Get(605002);
            this.quarterCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(202536), IntConstants.ReadInt(202540));
            this.quarterCombo.TabIndex = IntConstants.ReadInt(202544);
            this.quarterCombo.Text = StringTable.Get(604989);
            // 
            // okButton
            // 
            this.okButton.HelpText = "";
            this.okButton.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(605025)));
            this.okButton.Location = new System.Drawing.Point(IntConstants.ReadInt(202548), IntConstants.ReadInt(202552));
            this.okButton.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202556));
            this.okButton.Name = StringTable.Get(605090);
            this.okButton.Size = new System.Drawing.Size(IntConstants.ReadInt(202560), IntConstants.ReadInt(202564));
            this.okButton.TabIndex = IntConstants.ReadInt(202568);
            this.okButton.Text = StringTable.Get(605117);
            this.okButton.ToolTip = StringTable.Get(605117);
            this.okButton.Click += new System.EventHandler(this.OnExportTaxClick);
            // 
            // taxLevelCombo
            // 
            this.taxLevelCombo.BackColor = System.Drawing.Color.Transparent;
            this.taxLevelCombo.HelpText = "";
            this.taxLevelCombo.LabelLength = IntConstants.ReadInt(202572);
            this.taxLevelCombo.LabelText = StringTable.Get(595552);
            this.taxLevelCombo.Location = new System.Drawing.Point(IntConstants.ReadInt(202576), IntConstants.ReadInt(202580));
            this.taxLevelCombo.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202584));
            this.taxLevelCombo.Name = StringTable.Get(595581);
            this.taxLevelCombo.Size = new System.Drawing.Size(IntConstants.ReadInt(202588), IntConstants.ReadInt(202592));
            this.taxLevelCombo.TabIndex = IntConstants.ReadInt(202596);
            this.taxLevelCombo.Text = StringTable.Get(595552);
            // 
            // FrmPr_Pit_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.ReadFloat(202600), IntConstants.ReadFloat(202604));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.ReadInt(202608);
            this.ClientSize = new System.Drawing.Size(IntConstants.ReadInt(202612), IntConstants.ReadInt(202616));
            this.Margin = new System.Windows.Forms.Padding(IntConstants.ReadInt(202620), IntConstants.ReadInt(202624), IntConstants.ReadInt(202628), IntConstants.ReadInt(202632));
            this.Name = StringTable.Get(605144);
            this.Text = StringTable.Get(605144);
            this.Controls.SetChildIndex(this.groupTop, IntConstants.ReadInt(202636));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.ReadInt(202640));
            this.Controls.SetChildIndex(this.groupGrid, IntConstants.ReadInt(202644));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.ReadInt(202648) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.ReadInt(202652) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.gridContextMenu.ResumeLayout(IntConstants.ReadInt(202656) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).EndInit();
            this.filterGroupBox.ResumeLayout(IntConstants.ReadInt(202660) != 0);
            this.ResumeLayout(IntConstants.ReadInt(202664) != 0);
        }
    }
}
