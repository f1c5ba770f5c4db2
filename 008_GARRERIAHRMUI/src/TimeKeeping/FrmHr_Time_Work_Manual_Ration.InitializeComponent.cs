/*
 * Builds the form's layout: a toolbar group box of buttons, combos, check boxes and day-range
 * numerics, plus a grid, splitter and tree list, with click and combo-change handlers wired.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual_Ration : FrmBaseForm
    {
        /// <summary>
        /// Each BeginInit or SuspendLayout call is matched by an EndInit or ResumeLayout at the
        /// end, once every child and property is set, so added controls must go between them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(Type.GetTypeFromHandle(TimeWorkManualRationHandle.GetTypeHandle()));
            groupBox = new GARRERIAGroupBox();
            btnPrint = new GARRERIAButton();
            comboShift = new GARRERIAComboCom();
            btnConfirm = new GARRERIAButton();
            comboEmployee = new GARRERIAComboCom();
            checkSecondOption = new GARRERIACheckCom();
            checkFirstOption = new GARRERIACheckCom();
            startDayNumeric = new GARRERIANumericCom();
            endDayNumeric = new GARRERIANumericCom();
            btnFilter = new GARRERIAButton();
            btnEdit = new GARRERIAButton();
            btnAdd = new GARRERIAButton();
            btnImport = new GARRERIAButton();
            btnExport = new GARRERIAButton();
            btnFirst = new GARRERIAButton();
            btnRefresh = new GARRERIAButton();
            btnCancel = new GARRERIAButton();
            monthCombo = new GARRERIASingleComboCom();
            grid = new GARRERIADataGridAdvance();
            treeList = new GARRERIATreeList();
            split = new SplitterControl();
            ((ISupportInitialize)base.groupBox).BeginInit();
            base.groupBox.SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            groupBox.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)treeList).BeginInit();
            base.SuspendLayout();
            // 
            // base group box
            // 
            base.groupBox.Appearance.BackColor = SystemColors.Control;
            base.groupBox.Appearance.Options.UseBackColor = IntConstants.ReadInt(267836) != 0;
            base.groupBox.Controls.Add(grid);
            base.groupBox.Controls.Add(split);
            base.groupBox.Controls.Add(treeList);
            base.groupBox.Dock = (DockStyle)IntConstants.ReadInt(267840);
            base.groupBox.Location = new Point(IntConstants.ReadInt(267844), IntConstants.ReadInt(267848));
            base.groupBox.LookAndFeel.SkinName = StringTable.Get(11467);
            base.groupBox.NoBorderColor = IntConstants.ReadInt(267852) != 0;
            base.groupBox.Size = new Size(IntConstants.ReadInt(267856), IntConstants.ReadInt(267860));
            // 
            // groupBox
            // 
            groupBox.Controls.Add(btnPrint);
            groupBox.Controls.Add(comboShift);
            groupBox.Controls.Add(btnConfirm);
            groupBox.Controls.Add(comboEmployee);
            groupBox.Controls.Add(checkSecondOption);
            groupBox.Controls.Add(checkFirstOption);
            groupBox.Controls.Add(startDayNumeric);
            groupBox.Controls.Add(endDayNumeric);
            groupBox.Controls.Add(btnFilter);
            groupBox.Controls.Add(btnEdit);
            groupBox.Controls.Add(btnAdd);
            groupBox.Controls.Add(btnImport);
            groupBox.Controls.Add(btnExport);
            groupBox.Controls.Add(btnFirst);
            groupBox.Controls.Add(btnRefresh);
            groupBox.Controls.Add(btnCancel);
            groupBox.Controls.Add(monthCombo);
            groupBox.Dock = (DockStyle)IntConstants.ReadInt(267864);
            groupBox.Location = new Point(IntConstants.ReadInt(267868), IntConstants.ReadInt(267872));
            groupBox.Name = StringTable.Get(289678);
            groupBox.Size = new Size(IntConstants.ReadInt(267876), IntConstants.ReadInt(267880));
            groupBox.TabIndex = IntConstants.ReadInt(267884);
            // 
            // btnPrint
            // 
            btnPrint.HelpText = "";
            btnPrint.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(293178)));
            btnPrint.Location = new Point(IntConstants.ReadInt(267888), IntConstants.ReadInt(267892));
            btnPrint.Name = StringTable.Get(293227);
            btnPrint.Size = new Size(IntConstants.ReadInt(267896), IntConstants.ReadInt(267900));
            btnPrint.TabIndex = IntConstants.ReadInt(267904);
            btnPrint.Text = StringTable.Get(61853);
            btnPrint.Click += new EventHandler(ImportShiftPlan);
            // 
            // comboShift
            // 
            comboShift.BackColor = Color.Transparent;
            comboShift.DisableBackColor = Color.WhiteSmoke;
            comboShift.HelpText = "";
            comboShift.IsChanged = IntConstants.ReadInt(267908) != 0;
            comboShift.LabelText = StringTable.Get(666685);
            comboShift.Location = new Point(IntConstants.ReadInt(267912), IntConstants.ReadInt(267916));
            comboShift.Name = StringTable.Get(61622);
            comboShift.Size = new Size(IntConstants.ReadInt(267920), IntConstants.ReadInt(267924));
            comboShift.TabIndex = IntConstants.ReadInt(267928);
            comboShift.Text = StringTable.Get(666685);
            comboShift.ComboChange += new EventHandler(LoadSelectedSheet);
            // 
            // btnConfirm
            // 
            btnConfirm.HelpText = "";
            btnConfirm.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(61647)));
            btnConfirm.Location = new Point(IntConstants.ReadInt(267932), IntConstants.ReadInt(267936));
            btnConfirm.Name = StringTable.Get(61682);
            btnConfirm.Size = new Size(IntConstants.ReadInt(267940), IntConstants.ReadInt(267944));
            btnConfirm.TabIndex = IntConstants.ReadInt(267948);
            btnConfirm.Text = StringTable.Get(61705);
            btnConfirm.Click += new EventHandler(BrowseFile);
            // 
            // comboEmployee
            // 
            comboEmployee.BackColor = Color.Transparent;
            comboEmployee.DisableBackColor = Color.WhiteSmoke;
            comboEmployee.HelpText = "";
            comboEmployee.IsChanged = IntConstants.ReadInt(267952) != 0;
            comboEmployee.LabelLength = IntConstants.ReadInt(267956);
            comboEmployee.LabelText = StringTable.Get(619892);
            comboEmployee.Location = new Point(IntConstants.ReadInt(267960), IntConstants.ReadInt(267964));
            comboEmployee.Name = StringTable.Get(670646);
            comboEmployee.Size = new Size(IntConstants.ReadInt(267968), IntConstants.ReadInt(267972));
            comboEmployee.TabIndex = IntConstants.ReadInt(267976);
            comboEmployee.Text = StringTable.Get(619892);
            // 
            // checkSecondOption
            // 
            checkSecondOption.BackColor = Color.Transparent;
            checkSecondOption.HelpText = StringTable.Get(695370);
            checkSecondOption.LabelLenght = IntConstants.ReadInt(267980);
            checkSecondOption.LabelText = StringTable.Get(695425);
            checkSecondOption.Location = new Point(IntConstants.ReadInt(267984), IntConstants.ReadInt(267988));
            checkSecondOption.Name = StringTable.Get(695440);
            checkSecondOption.Size = new Size(IntConstants.ReadInt(267992), IntConstants.ReadInt(267996));
            checkSecondOption.TabIndex = IntConstants.ReadInt(268000);
            checkSecondOption.Text = StringTable.Get(695425);
            toolTipController.SetTitle(checkSecondOption, StringTable.Get(695370));
            toolTipController.SetToolTip(checkSecondOption, StringTable.Get(695370));
            // 
            // checkFirstOption
            // 
            checkFirstOption.BackColor = Color.Transparent;
            checkFirstOption.HelpText = "";
            checkFirstOption.LabelLenght = IntConstants.ReadInt(268004);
            checkFirstOption.LabelText = StringTable.Get(695275);
            checkFirstOption.Location = new Point(IntConstants.ReadInt(268008), IntConstants.ReadInt(268012));
            checkFirstOption.Name = StringTable.Get(695288);
            checkFirstOption.Size = new Size(IntConstants.ReadInt(268016), IntConstants.ReadInt(268020));
            checkFirstOption.TabIndex = IntConstants.ReadInt(268024);
            checkFirstOption.Text = StringTable.Get(695275);
            // 
            // startDayNumeric
            // 
            startDayNumeric.BackColor = Color.Transparent;
            startDayNumeric.HelpText = "";
            startDayNumeric.IsChanged = IntConstants.ReadInt(268028) != 0;
            startDayNumeric.LabelLength = IntConstants.ReadInt(268032);
            startDayNumeric.LabelText = StringTable.Get(188169);
            startDayNumeric.Location = new Point(IntConstants.ReadInt(268036), IntConstants.ReadInt(268040));
            startDayNumeric.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(268044)));
            startDayNumeric.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(268048)));
            startDayNumeric.Name = StringTable.Get(11244);
            startDayNumeric.Size = new Size(IntConstants.ReadInt(268052), IntConstants.ReadInt(268056));
            startDayNumeric.TabIndex = IntConstants.ReadInt(268060);
            startDayNumeric.Text = StringTable.Get(188169);
            // 
            // endDayNumeric
            // 
            endDayNumeric.BackColor = Color.Transparent;
            endDayNumeric.HelpText = "";
            endDayNumeric.IsChanged = IntConstants.ReadInt(268064) != 0;
            endDayNumeric.LabelLength = IntConstants.ReadInt(268068);
            endDayNumeric.LabelText = StringTable.Get(188184);
            endDayNumeric.Location = new Point(IntConstants.ReadInt(268072), IntConstants.ReadInt(268076));
            endDayNumeric.Max = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(268080)));
            endDayNumeric.Min = new decimal(IntArrayFactory.Create(IntConstants.ReadInt(268084)));
            endDayNumeric.Name = StringTable.Get(11204);
            endDayNumeric.Size = new Size(IntConstants.ReadInt(268088), IntConstants.ReadInt(268092));
            endDayNumeric.TabIndex = IntConstants.ReadInt(268096);
            endDayNumeric.Text = StringTable.Get(188184);
            // 
            // btnFilter
            // 
            btnFilter.HelpText = "";
            btnFilter.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(380235)));
            btnFilter.Location = new Point(IntConstants.ReadInt(268100), IntConstants.ReadInt(268104));
            btnFilter.Name = StringTable.Get(380260);
            btnFilter.Size = new Size(IntConstants.ReadInt(268108), IntConstants.ReadInt(268112));
            btnFilter.TabIndex = IntConstants.ReadInt(268116);
            btnFilter.Text = StringTable.Get(695353);
            btnFilter.Click += new EventHandler(ApplyWorkRation);
            // 
            // btnEdit
            // 
            btnEdit.HelpText = "";
            btnEdit.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(315006)));
            btnEdit.Location = new Point(IntConstants.ReadInt(268120), IntConstants.ReadInt(268124));
            btnEdit.Name = StringTable.Get(315033);
            btnEdit.Size = new Size(IntConstants.ReadInt(268128), IntConstants.ReadInt(268132));
            btnEdit.TabIndex = IntConstants.ReadInt(268136);
            btnEdit.Text = StringTable.Get(289862);
            btnEdit.ToolTip = StringTable.Get(315048);
            btnEdit.Click += new EventHandler(OnLockDataClick);
            // 
            // btnAdd
            // 
            btnAdd.HelpText = "";
            btnAdd.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(315067)));
            btnAdd.Location = new Point(IntConstants.ReadInt(268140), IntConstants.ReadInt(268144));
            btnAdd.Name = StringTable.Get(315094);
            btnAdd.Size = new Size(IntConstants.ReadInt(268148), IntConstants.ReadInt(268152));
            btnAdd.TabIndex = IntConstants.ReadInt(268156);
            btnAdd.Click += new EventHandler(OnEditGridInfoClick);
            // 
            // btnImport
            // 
            btnImport.HelpText = "";
            btnImport.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(57936)));
            btnImport.Location = new Point(IntConstants.ReadInt(268160), IntConstants.ReadInt(268164));
            btnImport.Name = StringTable.Get(57965);
            btnImport.Size = new Size(IntConstants.ReadInt(268168), IntConstants.ReadInt(268172));
            btnImport.TabIndex = IntConstants.ReadInt(268176);
            btnImport.Text = StringTable.Get(290134);
            btnImport.Click += new EventHandler(ValidateSearchText);
            // 
            // btnExport
            // 
            btnExport.HelpText = "";
            btnExport.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(290145)));
            btnExport.Location = new Point(IntConstants.ReadInt(268180), IntConstants.ReadInt(268184));
            btnExport.Name = StringTable.Get(290176);
            btnExport.Size = new Size(IntConstants.ReadInt(268188), IntConstants.ReadInt(268192));
            btnExport.TabIndex = IntConstants.ReadInt(268196);
            btnExport.Text = StringTable.Get(290195);
            btnExport.Click += new EventHandler(OnExportClick);
            // 
            // btnFirst
            // 
            btnFirst.HelpText = "";
            btnFirst.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(284017)));
            btnFirst.Location = new Point(IntConstants.ReadInt(268200), IntConstants.ReadInt(268204));
            btnFirst.Name = StringTable.Get(284046);
            btnFirst.Size = new Size(IntConstants.ReadInt(268208), IntConstants.ReadInt(268212));
            btnFirst.TabIndex = IntConstants.ReadInt(268216);
            btnFirst.Text = StringTable.Get(284063);
            btnFirst.Click += new EventHandler(OnToolbarItemClick);
            // 
            // btnRefresh
            // 
            btnRefresh.HelpText = "";
            btnRefresh.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(315109)));
            btnRefresh.Location = new Point(IntConstants.ReadInt(268220), IntConstants.ReadInt(268224));
            btnRefresh.Name = StringTable.Get(314720);
            btnRefresh.Size = new Size(IntConstants.ReadInt(268228), IntConstants.ReadInt(268232));
            btnRefresh.TabIndex = IntConstants.ReadInt(268236);
            btnRefresh.Text = StringTable.Get(594741);
            btnRefresh.Click += new EventHandler(OnToolbarItemClick);
            // 
            // btnCancel
            // 
            btnCancel.HelpText = "";
            btnCancel.Image = ImageCast.Cast(resources.GetObject(StringTable.Get(290391)));
            btnCancel.Location = new Point(IntConstants.ReadInt(268240), IntConstants.ReadInt(268244));
            btnCancel.Name = StringTable.Get(288676);
            btnCancel.Size = new Size(IntConstants.ReadInt(268248), IntConstants.ReadInt(268252));
            btnCancel.TabIndex = IntConstants.ReadInt(268256);
            btnCancel.Text = StringTable.Get(6655);
            btnCancel.Click += new EventHandler(OnToolbarItemClick);
            // 
            // monthCombo
            // 
            monthCombo.BackColor = Color.Transparent;
            monthCombo.Font = new Font(StringTable.Get(2050), IntConstants.ReadFloat(268260), (FontStyle)IntConstants.ReadInt(268264), (GraphicsUnit)IntConstants.ReadInt(268268), (byte)IntConstants.ReadInt(268272));
            monthCombo.HelpText = "";
            monthCombo.LabelLength = IntConstants.ReadInt(268276);
            monthCombo.LabelText = StringTable.Get(11269);
            monthCombo.Location = new Point(IntConstants.ReadInt(268280), IntConstants.ReadInt(268284));
            monthCombo.Name = StringTable.Get(11292);
            monthCombo.Size = new Size(IntConstants.ReadInt(268288), IntConstants.ReadInt(268292));
            monthCombo.TabIndex = IntConstants.ReadInt(268296);
            monthCombo.Text = StringTable.Get(11269);
            // 
            // grid
            // 
            grid.Dock = (DockStyle)IntConstants.ReadInt(268300);
            grid.Location = new Point(IntConstants.ReadInt(268304), IntConstants.ReadInt(268308));
            grid.Name = StringTable.Get(290418);
            grid.Size = new Size(IntConstants.ReadInt(268312), IntConstants.ReadInt(268316));
            grid.TabIndex = IntConstants.ReadInt(268320);
            // 
            // treeList
            // 
            treeList.Appearance.EvenRow.BackColor = Color.White;
            treeList.Appearance.EvenRow.Options.UseBackColor = IntConstants.ReadInt(268324) != 0;
            treeList.Appearance.FocusedCell.ForeColor = Color.Blue;
            treeList.Appearance.FocusedCell.Options.UseForeColor = IntConstants.ReadInt(268328) != 0;
            treeList.Appearance.HeaderPanel.Options.UseTextOptions = IntConstants.ReadInt(268332) != 0;
            treeList.Appearance.HeaderPanel.TextOptions.HAlignment = (HorzAlignment)IntConstants.ReadInt(268336);
            treeList.Appearance.OddRow.BackColor = Color.WhiteSmoke;
            treeList.Appearance.OddRow.Options.UseBackColor = IntConstants.ReadInt(268340) != 0;
            treeList.BorderStyle = (BorderStyles)IntConstants.ReadInt(268344);
            treeList.Dock = (DockStyle)IntConstants.ReadInt(268348);
            treeList.Location = new Point(IntConstants.ReadInt(268352), IntConstants.ReadInt(268356));
            treeList.Name = StringTable.Get(278963);
            treeList.OptionsBehavior.EnterMovesNextColumn = IntConstants.ReadInt(268360) != 0;
            treeList.OptionsMenu.EnableColumnMenu = IntConstants.ReadInt(268364) != 0;
            treeList.OptionsMenu.EnableFooterMenu = IntConstants.ReadInt(268368) != 0;
            treeList.OptionsView.EnableAppearanceEvenRow = IntConstants.ReadInt(268372) != 0;
            treeList.OptionsView.EnableAppearanceOddRow = IntConstants.ReadInt(268376) != 0;
            treeList.Size = new Size(IntConstants.ReadInt(268380), IntConstants.ReadInt(268384));
            treeList.TabIndex = IntConstants.ReadInt(268388);
            // 
            // split
            // 
            split.Location = new Point(IntConstants.ReadInt(268392), IntConstants.ReadInt(268396));
            split.Name = StringTable.Get(315157);
            split.Size = new Size(IntConstants.ReadInt(268400), IntConstants.ReadInt(268404));
            split.TabIndex = IntConstants.ReadInt(268408);
            split.TabStop = IntConstants.ReadInt(268412) != 0;
            // 
            // FrmHr_Time_Work_Manual_Ration
            // 
            base.AutoScaleDimensions = new SizeF(IntConstants.ReadFloat(268416), IntConstants.ReadFloat(268420));
            base.AutoScaleMode = (AutoScaleMode)IntConstants.ReadInt(268424);
            base.ClientSize = new Size(IntConstants.ReadInt(268428), IntConstants.ReadInt(268432));
            base.Controls.Add(groupBox);
            base.Name = StringTable.Get(699921);
            this.Text = StringTable.Get(699980);
            base.Controls.SetChildIndex(groupBox, IntConstants.ReadInt(268436));
            base.Controls.SetChildIndex(base.groupBox, IntConstants.ReadInt(268440));
            ((ISupportInitialize)base.groupBox).EndInit();
            base.groupBox.ResumeLayout(IntConstants.ReadInt(268444) != 0);
            ((ISupportInitialize)groupBox).EndInit();
            groupBox.ResumeLayout(IntConstants.ReadInt(268448) != 0);
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)treeList).EndInit();
            base.ResumeLayout(IntConstants.ReadInt(268452) != 0);
        }
    }
}
