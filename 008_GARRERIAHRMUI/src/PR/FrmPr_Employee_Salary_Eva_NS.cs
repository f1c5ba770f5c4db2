/*
 * Builds an employee salary evaluation list form that combines a tree, a grid and a report-period
 * combo box, and loads its rows through a Pr_Employee_Salary_Eva_NS business object. The
 * parameterised constructor stores the date range, type and condition, checks the user's rights,
 * then loads the business object, binds and lays out the views, and focuses a first tree node.
 * LoadData runs in two modes: the first call with no DataObject creates the business object, and
 * later calls push the stored filter fields into it and reload. LayoutGrid fixes the grid view
 * options and the edit rights of each named column.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_NS : FrmDataEditList
    {
        private string condition = string.Empty;
        /// <summary>
        /// Defaults to today; the parameterised constructor overwrites it and LoadData passes it to
        /// the business object as Day_Start.
        /// </summary>
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        private string employeeFilter = string.Empty;
        private string focusedParentId = string.Empty;
        private string configFilter = string.Empty;
        private string columnImport = string.Empty;
        /// <summary>
        /// Typed alias of base.DataObject, set only in LoadData's creation branch; every later
        /// LoadData call dereferences it.
        /// </summary>
        private Pr_Employee_Salary_Eva_NS salaryEvaBusiness;
        private WaitDialogForm waitDialog;
        private GARRERIAFunction securityFunction;
        private int dataVersion;
        private DataRow currentRow;
        private IContainer components;
        private GARRERIAGroupBox groupBox;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIAButton cancelButton;
        private GARRERIAButton importButton;
        private GARRERIAButton exportButton;
        private ContextMenuStrip gridContextMenu;
        private ToolStripSeparator firstMenuSeparator;
        private ToolStripMenuItem firstMenuItem;
        private ToolStripSeparator secondMenuSeparator;
        private ToolStripMenuItem secondMenuItem;
        private ToolStripMenuItem thirdMenuItem;
        private ToolStripMenuItem fourthMenuItem;
        private ToolStripSeparator thirdMenuSeparator;
        private ToolStripMenuItem fifthMenuItem;
        private ToolStripMenuItem sixthMenuItem;
        private GARRERIAButton deleteButton;
        private ToolStripSeparator fourthMenuSeparator;
        private ToolStripMenuItem seventhMenuItem;
        private GARRERIAButton calculateButton;
        private GARRERIACalculatorCom calculator;
        private ToolStripMenuItem eighthMenuItem;
        private ToolStripMenuItem ninthMenuItem;
        private ToolStripMenuItem tenthMenuItem;
        private ToolStripMenuItem eleventhMenuItem;
        private GARRERIAButton addButton;

        public FrmPr_Employee_Salary_Eva_NS()
        {
            InitializeComponent();
        }

        public FrmPr_Employee_Salary_Eva_NS(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string condittion) : base(ftsmain)
        {
            // The fields must be set before LoadData runs below, because its reload branch copies
            // them into the business object.
            dayStart = day_start;
            dayEnd = day_end;
            configFilter = typeData;
            condition = condittion;
            // When the rights check fails, the form closes and returns before InitializeComponent,
            // so none of its controls are ever created.
            if (!CheckSecUser())
            {
                base.DialogResult = (DialogResult)IntConstants.Get(148696);
                base.Close();
                return;
            }
            base.RelTreeListIdField = StringTable.Get(3162);
            base.RelGridIdField = StringTable.Get(3162);
            base.ParentRelGridIdField = StringTable.Get(59603);
            InitializeComponent();
            // The name is changed before LoadData and LoadLayout, so the configuration loaded
            // under base.Name differs for each typeData passed in.
            base.Name = StringJoiner.Concat(base.Name.ToUpper(), configFilter);
            // Runs after InitializeComponent, because it fills periodCombo, which exists only once
            // the controls are created.
            SelectReportPeriod(dayStart, dayEnd);
            base.ShowTreeList = IntConstants.Get(148700) != 0;
            grid.ContextMenuStrip = gridContextMenu;
            base.ShowContextMenu = IntConstants.Get(148704) != 0;
            base.ShowTextFooter = IntConstants.Get(148708) != 0;
            LoadData();
            BindTreeList();
            BindGrid();
            base.LoadLayout();
            base.ConfigGrid();
            ConfigTreeList();
            SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            // A node is focused only when the tree holds more nodes than the threshold read from
            // IntConstants.
            if (treeList.Nodes.Count > IntConstants.Get(148712))
            {
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(148716)]);
            }
            // Runs last, after the grid is bound, laid out and configured, so it works on the
            // final column set.
            UpdateColumnExpressions();
            ApplyColumnSettings();
        }

        private void SelectReportPeriod(DateTime start, DateTime end)
        {
            // The loaded period list becomes the combo box items; the selection loop below walks
            // those items, not the list.
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth_PR(base.GARRERIAMain, IntConstants.Get(146740) != 0);
            periodCombo.Set(periods);
            for (int index = IntConstants.Get(146744); index < periodCombo.ComboBox.Properties.Items.Count; index += IntConstants.Get(146748))
            {
                ReportPeriod period = (ReportPeriod)periodCombo.ComboBox.Properties.Items[index];
                // Only the month of DayEnd is compared, not the year, so the first item whose
                // DayEnd falls in the same month as end is chosen; for an end in March, that is
                // the first March period in the list, whatever its year. If nothing matches, the
                // selection is left as it is.
                if (period.DayEnd.Month == end.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = index;
                    return;
                }
            }
        }

        public override void LoadData()
        {
            // On the first call the business object is created and only its configuration is
            // loaded, with an empty name, and the method returns without loading any rows. Rows
            // load only on a later call, once DataObject exists.
            if (base.DataObject == null)
            {
                base.DataObject = new Pr_Employee_Salary_Eva_NS(base.GARRERIAMain, IntConstants.Get(146752) != 0);
                salaryEvaBusiness = (Pr_Employee_Salary_Eva_NS)base.DataObject;
                salaryEvaBusiness.LoadDataConfig(string.Empty);
                return;
            }
            // The filter fields are copied into the business object before LoadData, so each
            // reload uses the constructor's range, type and condition.
            salaryEvaBusiness.Condittion = condition;
            salaryEvaBusiness.TypeData = configFilter;
            salaryEvaBusiness.Day_Start = dayStart;
            salaryEvaBusiness.Day_End = dayEnd;
            salaryEvaBusiness.LoadData();
            // The configuration is keyed by base.Name, which the constructor has already extended
            // with the type filter.
            salaryEvaBusiness.LoadDataConfig(base.Name);
        }

        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // LayoutGrid runs after the base layout so its column settings override those of the
            // base; the toolbar visibilities set below are then fixed from IntConstants.
            base.LoadLayout(ftsmain);
            LayoutGrid();
            base.ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(146756);
            base.ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(146760);
            base.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(146764);
            base.ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(146768);
            base.ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(146772);
            base.ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(146776);
            base.ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(146780);
            base.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(146784);
            base.ToolBar.ConfigVisible = (BarItemVisibility)IntConstants.Get(146788);
        }

        protected override void LayoutGrid()
        {
            // The base layout runs first, so the columns looked up below are those it has set up.
            base.LayoutGrid();
            GridView view = grid.ViewGrid;
            view.ColumnPanelRowHeight = IntConstants.Get(146792);
            view.OptionsView.ShowColumnHeaders = IntConstants.Get(146796) != 0;
            view.OptionsMenu.EnableColumnMenu = IntConstants.Get(146800) != 0;
            view.OptionsView.ShowGroupPanel = IntConstants.Get(146804) != 0;
            view.OptionsView.ShowAutoFilterRow = IntConstants.Get(146808) != 0;

            // Each column is fetched by a name from StringTable and dereferenced at once, so the
            // code depends on every such column being in the view; its edit flag is the matching
            // IntConstants value compared with zero.
            GridColumnCollection columns = view.Columns;
            columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(146812) != 0;
            columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(146816) != 0;
            columns[StringTable.Get(300911)].OptionsColumn.AllowEdit = IntConstants.Get(146820) != 0;
            columns[StringTable.Get(49484)].OptionsColumn.AllowEdit = IntConstants.Get(146824) != 0;
            columns[StringTable.Get(49513)].OptionsColumn.AllowEdit = IntConstants.Get(146828) != 0;
            columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = IntConstants.Get(146832) != 0;
            columns[StringTable.Get(59603)].OptionsColumn.AllowEdit = IntConstants.Get(146836) != 0;
            columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(146840) != 0;
            columns[StringTable.Get(3509)].OptionsColumn.AllowEdit = IntConstants.Get(146844) != 0;
            columns[StringTable.Get(3536)].OptionsColumn.AllowEdit = IntConstants.Get(146848) != 0;
            columns[StringTable.Get(93145)].OptionsColumn.AllowEdit = IntConstants.Get(146852) != 0;
            columns[StringTable.Get(93164)].OptionsColumn.AllowEdit = IntConstants.Get(146856) != 0;
            columns[StringTable.Get(381448)].OptionsColumn.AllowEdit = IntConstants.Get(146860) != 0;
            columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.Get(146864) != 0;
            columns[StringTable.Get(381544)].OptionsColumn.AllowEdit = IntConstants.Get(146868) != 0;
            columns[StringTable.Get(381588)].OptionsColumn.AllowEdit = IntConstants.Get(146872) != 0;
        }
    }
}
