/*
 * A payroll list form that loads employee salary evaluation records for a reporting period and
 * shows them in a tree list and grid. The constructor stores the period and filter arguments,
 * checks user access, builds the controls, and then calls LoadData, the bind methods, layout
 * loading and configuration in that order. LoadData creates the business object on its first call.
 * On later calls it passes the form's dates, condition and type into the object and reloads its
 * data and config. LoadLayout and LayoutGrid set toolbar visibility, grid view options and
 * per-column edit rights from constant lookups.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Menu;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;

using Resources;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva : FrmDataEditList
    {
        #region Cacs bien
        /// <summary>
        /// Typed reference to the same object held in DataObject. It is assigned when LoadData
        /// creates that object, and the reload branch of LoadData works through it.
        /// </summary>
        private HRMBusiness.PR.Pr_Employee_Salary_Eva employeeSalaryEva;

        private DevExpress.Utils.WaitDialogForm waitDialog;
        private GARRERIAFunction garreriaFunction;
        private int selectedIndex;
        private DataRow dataRow;

        private System.ComponentModel.IContainer components;

        private string condition = string.Empty;
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        private string employeeListFilter = string.Empty;
        private string extraNote = string.Empty;
        private string configFilter = string.Empty;
        private string columnImportList = string.Empty;

        #endregion Cacs bien		

        #region Cac ham khoi tao

        public FrmPr_Employee_Salary_Eva()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// typeData becomes configFilter, which is appended to the form Name. LoadData then uses
        /// that Name as the business object's FormName and as its config key.
        /// </summary>
        public FrmPr_Employee_Salary_Eva(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string condittion)
            : base(ftsmain)
        {
            // Fields are reset to their defaults before the arguments are applied.
            // employeeListFilter, extraNote and columnImportList keep their empty values in this
            // constructor.
            condition = string.Empty;
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            employeeListFilter = string.Empty;
            extraNote = string.Empty;

            configFilter = string.Empty;

            columnImportList = string.Empty;

            dayStart = day_start;
            dayEnd = day_end;
            configFilter = typeData;
            condition = condittion;

            // Without access, the form sets its DialogResult and closes before InitializeComponent
            // runs, so no controls are built and none of the loading below happens.
            if (!HasSecUserAccess())
            {
                DialogResult = (DialogResult)IntConstants.Get(144532);
                this.Close();
                return;
            }
            // The tree list and grid share one relation id field, and the grid also gets a parent
            // id field.
            RelTreeListIdField = StringTable.Get(3162);
            RelGridIdField = StringTable.Get(3162);
            ParentRelGridIdField = StringTable.Get(59603);

            InitializeComponent();

            Name = StringTable.Get(412510) + configFilter;
            // This runs after InitializeComponent because it fills periodCombo, which only exists
            // once the controls are built.
            this.SelectReportPeriodByMonth(dayStart, dayEnd);
            this.ShowTreeList = IntConstants.Get(144536) != 0;
            grid.ContextMenuStrip = contextMenu;
            this.ShowContextMenu = IntConstants.Get(144540) != 0;
            this.ShowTextFooter = IntConstants.Get(144544) != 0;
            //Nap du lieu
            LoadData();

            // Binding comes after LoadData, so the tree list and grid are bound once the business
            // object has been created and filled.
            BindTreeList();
            BindGrid();
            //Load layout
            base.LoadLayout();
            //config
            base.ConfigGrid();
            ConfigTreeList();
            SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();

            // The tree node is focused only when the node count is above a constant threshold,
            // which guards the indexed lookup into the node collection.
            if (treeList.Nodes.Count > IntConstants.Get(144548))
                this.treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(144552)]);

            // Column expressions and column settings are applied last, after the saved layout and
            // grid configuration have been loaded.
            ApplyColumnExpressions();

            ConfigureGridColumns();
        }

        #endregion Cac ham khoi tao

        #region Cac ham xu ly

        /// <summary>
        /// Only periodEnd's month is compared, and the year is ignored. For example, if periodEnd
        /// is in month 3, the first item whose DayEnd is in month 3 is selected, whatever its year.
        /// If no item matches, the combo keeps its current selection.
        /// </summary>
        private void SelectReportPeriodByMonth(DateTime periodStart, DateTime periodEnd)
        {
            // The combo items must be ReportPeriod objects, because the loop below casts each item
            // to ReportPeriod.
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, IntConstants.Get(142404) != 0);
            periodCombo.Set(periods);
            for (int i = IntConstants.Get(142408); i < periodCombo.ComboBox.Properties.Items.Count; i += IntConstants.Get(142412))
            {
                if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[i]).DayEnd.Month == periodEnd.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        public override void LoadData()
        {
            if (DataObject == null)
            {
                // First call: the business object is created and only its config is loaded, with
                // an empty form name. No data query runs in this branch.
                DataObject = new HRMBusiness.PR.Pr_Employee_Salary_Eva(GARRERIAMain, IntConstants.Get(142416) != 0);
                this.employeeSalaryEva = (HRMBusiness.PR.Pr_Employee_Salary_Eva)DataObject;
                this.employeeSalaryEva.LoadDataConfig(string.Empty);
            }
            else
            {
                // SQL parameters are built only while FormName is still empty. Later reloads reuse
                // that Hashtable and its date values. A fresh Hashtable is created here, so the
                // two Add calls do not throw on duplicate keys.
                if (this.employeeSalaryEva.FormName == string.Empty)
                {
                    this.employeeSalaryEva.FormName = Name;
                    this.employeeSalaryEva.ParaSQL = new Hashtable();
                    // Each date is formatted with the same format entry and wrapped on both sides
                    // by the same string entry before it is stored as a parameter value.
                    this.employeeSalaryEva.ParaSQL.Add(StringTable.Get(183443), StringTable.Get(6511) + dayStart.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
                    this.employeeSalaryEva.ParaSQL.Add(StringTable.Get(183470), StringTable.Get(6511) + dayEnd.ToString(StringTable.Get(93627)) + StringTable.Get(6511));
                }
                this.employeeSalaryEva.Condittion = condition;
                this.employeeSalaryEva.TypeData = configFilter;
                this.employeeSalaryEva.Day_Start = dayStart;
                this.employeeSalaryEva.Day_End = dayEnd;
                // Data is loaded first, and then the config stored under this form's Name.
                this.employeeSalaryEva.LoadData();
                this.employeeSalaryEva.LoadDataConfig(Name);
            }
        }

        /// <summary>
        /// Load layout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is loaded before LayoutGrid so that the grid settings below are
            // applied on top of it.
            base.LoadLayout(ftsmain);
            LayoutGrid();
            // Each toolbar button's visibility comes from a constant cast to BarItemVisibility, so
            // each value must be a valid member of that enum.
            this.ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(142420);
            this.ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(142424);
            this.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(142428);
            this.ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(142432);
            this.ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(142436);
            this.ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(142440);
            this.ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(142444);
            this.ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(142448);
            this.ToolBar.ConfigVisible = (BarItemVisibility)IntConstants.Get(142452);
        }

        /// <summary>
        /// Dinh dang luoi
        /// </summary>
        protected override void LayoutGrid()
        {
            // The base grid layout runs first so that these view options and column settings take
            // effect after it.
            base.LayoutGrid();
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(142456);
            grid.ViewGrid.OptionsView.ShowColumnHeaders = IntConstants.Get(142460) != 0;
            grid.ViewGrid.OptionsMenu.EnableColumnMenu = IntConstants.Get(142464) != 0;
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(142468) != 0;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(142472) != 0;
            // Every column named here must exist in the view, because the indexer result is used
            // directly to set AllowEdit. Each column's edit right comes from its own constant,
            // where nonzero means editable.
            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(142476) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(142480) != 0;
            grid.ViewGrid.Columns[StringTable.Get(300911)].OptionsColumn.AllowEdit = IntConstants.Get(142484) != 0;
            grid.ViewGrid.Columns[StringTable.Get(49484)].OptionsColumn.AllowEdit = IntConstants.Get(142488) != 0;
            grid.ViewGrid.Columns[StringTable.Get(49513)].OptionsColumn.AllowEdit = IntConstants.Get(142492) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(142496) != 0;
            grid.ViewGrid.Columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = IntConstants.Get(142500) != 0;
            grid.ViewGrid.Columns[StringTable.Get(59603)].OptionsColumn.AllowEdit = IntConstants.Get(142504) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(142508) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3509)].OptionsColumn.AllowEdit = IntConstants.Get(142512) != 0;
            grid.ViewGrid.Columns[StringTable.Get(3536)].OptionsColumn.AllowEdit = IntConstants.Get(142516) != 0;
            grid.ViewGrid.Columns[StringTable.Get(93145)].OptionsColumn.AllowEdit = IntConstants.Get(142520) != 0;
            grid.ViewGrid.Columns[StringTable.Get(93164)].OptionsColumn.AllowEdit = IntConstants.Get(142524) != 0;
            grid.ViewGrid.Columns[StringTable.Get(381448)].OptionsColumn.AllowEdit = IntConstants.Get(142528) != 0;
            grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = IntConstants.Get(142532) != 0;
            grid.ViewGrid.Columns[StringTable.Get(381544)].OptionsColumn.AllowEdit = IntConstants.Get(142536) != 0;
            grid.ViewGrid.Columns[StringTable.Get(381588)].OptionsColumn.AllowEdit = IntConstants.Get(142540) != 0;
        }
        #endregion Cac ham xu ly
    }
}
