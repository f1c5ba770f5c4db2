/*
 * Shows and edits employee salary evaluation records for a chosen period in a list form with a
 * tree list beside a grid. The parameterized constructor stores the period, data type, employee
 * filter and condition, and checks user access. It then loads data through the business object,
 * binds the tree list and grid, and applies layout and column settings in a fixed order. LoadData
 * runs in two phases: when DataObject is null it only creates the business object and loads its
 * configuration, and later calls push the stored filters into it and load rows. LoadLayout and
 * LayoutGrid set toolbar visibility and per-column edit rights from looked-up constants.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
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
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva_N : FrmDataEditList
    {
        #region Field
        /// <summary>
        /// Same instance as DataObject, typed as the business class. It is assigned only in the
        /// branch of LoadData that creates DataObject, so the filtering branch depends on that
        /// branch having run first.
        /// </summary>
        private Pr_Employee_Salary_Eva_N salaryEvaBusiness = null;
        private string condition = string.Empty;
        private string employeeFilter = string.Empty;
        /// <summary>
        /// Both default to today; the parameterized constructor replaces them with its arguments.
        /// </summary>
        private DateTime dayStart = DateTime.Today, dayEnd = DateTime.Today;
        private WaitDialogForm waitDialog = null;
        private GARRERIAFunction garreriaFunction;
        private int pendingCount;
        private DataRow currentRow;
        /// <summary>
        /// Appended to the form Name and passed to the business object as TypeData, so forms opened
        /// for different data types get different Names.
        /// </summary>
        private string dataType = string.Empty;
        private string employeeList = string.Empty;
        private string extraFilter = string.Empty;
        private string columnImportList = string.Empty;

        private IContainer components;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor Default
        /// </summary>
        public FrmPr_Employee_Salary_Eva_N()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets RelTreeListIdField, RelGridIdField and ParentRelGridIdField before
        /// InitializeComponent and before any binding, then calls LoadData once before BindTreeList
        /// and BindGrid.
        /// </summary>
        public FrmPr_Employee_Salary_Eva_N(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData
            , string emp_filter, string condittion) : base(ftsmain) {
            condition = string.Empty;
            employeeFilter = string.Empty;
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            employeeList = string.Empty;
            extraFilter = string.Empty;
            dataType = string.Empty;
            columnImportList = string.Empty;

            // These fields are what LoadData later copies into the business object, so they must
            // be set before LoadData is called.
            dayStart = day_start;
            dayEnd = day_end;
            dataType = typeData;
            condition = condittion;
            employeeFilter = emp_filter;

            //Init
            if (!CheckSecUserAccess())
            {
                // On failed access the form closes before InitializeComponent, so no controls are
                // created and the rest of the setup is skipped by the return.
                this.DialogResult = (DialogResult)IntConstants.Get(146716);
                Close();
                return;
            }
            // The tree list and grid share one key column name, and the grid takes its parent link
            // from a second column.
            RelTreeListIdField = StringTable.Get(3162);
            RelGridIdField = StringTable.Get(3162);
            ParentRelGridIdField = StringTable.Get(59603);
            InitializeComponent();
            // LoadData passes this Name to LoadDataConfig, so the stored configuration is looked
            // up per data type.
            Name = StringJoiner.Concat(StringTable.Get(158256), dataType);

            SelectReportPeriod(dayStart, dayEnd);
            ShowTreeList = IntConstants.Get(146720) != 0;
            grid.ContextMenuStrip = gridContextMenu;
            LoadData();
            BindTreeList();
            BindGrid();
            ShowTextFooter = IntConstants.Get(146724) != 0;
            base.ConfigGrid();
            ConfigTreeList();
            base.LoadLayout();
            SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            ShowContextMenu = IntConstants.Get(146728) != 0;
            // Focuses a node by a looked-up index only when the node count is above a looked-up
            // threshold.
            if (treeList.Nodes.Count > IntConstants.Get(146732))
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(146736)]);

            // Runs last, after the saved layout is loaded and the controls are set up.
            this.ApplyColumnExpressions();
            this.ConfigureColumns();
        }

        /// <summary>
        /// Fills the period combo with monthly payroll periods, then selects the first item whose
        /// DayEnd falls in the same month as dDate. Only the month is compared, not the year: for a
        /// dDate in March, the first March period in the list is chosen whatever its year. If no
        /// item matches, the selection is left unchanged.
        /// </summary>
        private void SelectReportPeriod(DateTime cDate, DateTime dDate)
        {
            ArrayList arr = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, IntConstants.Get(144764) != 0);
            periodCombo.Set(arr);
            // The loop's start index and step both come from constants.
            for (int i = IntConstants.Get(144768); i < periodCombo.ComboBox.Properties.Items.Count; i += IntConstants.Get(144772))
            {
                if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[i]).DayEnd.Month == dDate.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        #endregion

        public override void LoadData()
        {

            #region Code
            // On the creating pass the configuration is loaded with an empty name, and no rows are
            // loaded.
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_Eva_N(GARRERIAMain, IntConstants.Get(144776) != 0);
                salaryEvaBusiness = (Pr_Employee_Salary_Eva_N)DataObject;
                salaryEvaBusiness.LoadDataConfig(string.Empty);
                return;
            }
            // Filters are copied from the form fields on every later call, so changes to these
            // fields take effect on the next LoadData.
            salaryEvaBusiness.Condittion = condition;
            salaryEvaBusiness.Emp_filter = employeeFilter;
            salaryEvaBusiness.TypeData = dataType;
            salaryEvaBusiness.Day_Start = dayStart;
            salaryEvaBusiness.Day_End = dayEnd;
            salaryEvaBusiness.LoadData();
            // Configuration is reloaded under the form Name after the rows load.
            salaryEvaBusiness.LoadDataConfig(Name);
            #endregion
        }

        /// <summary>
        /// Runs the base layout and the grid layout first, then sets toolbar button visibility from
        /// constants cast to BarItemVisibility.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            LayoutGrid();
            ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(144780);
            ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(144784);
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(144788);
            ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(144792);
            ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(144796);
            ToolBar.RefreshVisible = (BarItemVisibility)IntConstants.Get(144800);
            ToolBar.UndoVisible = (BarItemVisibility)IntConstants.Get(144804);
            ToolBar.ImportExcelVisible = (BarItemVisibility)IntConstants.Get(144808);
            ToolBar.ConfigVisible = (BarItemVisibility)IntConstants.Get(144812);
        }

        /// <summary>
        /// Each column is looked up by name in the view, so all of these columns must exist once
        /// BindGrid has run. A nonzero constant allows editing that column.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(144816);
            grid.ViewGrid.OptionsView.ShowColumnHeaders = (IntConstants.Get(144820) != 0);
            grid.ViewGrid.OptionsMenu.EnableColumnMenu = (IntConstants.Get(144824) != 0);
            grid.ViewGrid.OptionsView.ShowGroupPanel = (IntConstants.Get(144828) != 0);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = (IntConstants.Get(144832) != 0);

            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = (IntConstants.Get(144836) != 0);
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = (IntConstants.Get(144840) != 0);
            grid.ViewGrid.Columns[StringTable.Get(300911)].OptionsColumn.AllowEdit = (IntConstants.Get(144844) != 0);
            grid.ViewGrid.Columns[StringTable.Get(49484)].OptionsColumn.AllowEdit = (IntConstants.Get(144848) != 0);
            grid.ViewGrid.Columns[StringTable.Get(49513)].OptionsColumn.AllowEdit = (IntConstants.Get(144852) != 0);
            grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = (IntConstants.Get(144856) != 0);

            grid.ViewGrid.Columns[StringTable.Get(5273)].OptionsColumn.AllowEdit = (IntConstants.Get(144860) != 0);
            grid.ViewGrid.Columns[StringTable.Get(59603)].OptionsColumn.AllowEdit = (IntConstants.Get(144864) != 0);

            grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = (IntConstants.Get(144868) != 0);
            grid.ViewGrid.Columns[StringTable.Get(3509)].OptionsColumn.AllowEdit = (IntConstants.Get(144872) != 0);
            grid.ViewGrid.Columns[StringTable.Get(3536)].OptionsColumn.AllowEdit = (IntConstants.Get(144876) != 0);
            grid.ViewGrid.Columns[StringTable.Get(93145)].OptionsColumn.AllowEdit = (IntConstants.Get(144880) != 0);
            grid.ViewGrid.Columns[StringTable.Get(93164)].OptionsColumn.AllowEdit = (IntConstants.Get(144884) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4662)].OptionsColumn.AllowEdit = (IntConstants.Get(144888) != 0);
            grid.ViewGrid.Columns[StringTable.Get(4689)].OptionsColumn.AllowEdit = (IntConstants.Get(144892) != 0);
            grid.ViewGrid.Columns[StringTable.Get(93179)].OptionsColumn.AllowEdit = (IntConstants.Get(144896) != 0);
            grid.ViewGrid.Columns[StringTable.Get(381544)].OptionsColumn.AllowEdit = (IntConstants.Get(144900) != 0);
            grid.ViewGrid.Columns[StringTable.Get(381588)].OptionsColumn.AllowEdit = (IntConstants.Get(144904) != 0);
        }
    }
}
