/*
 * Shows a year's employee salary data as a department tree list beside an employee grid, for a
 * given date range, type code and filter condition. The main constructor checks user access first.
 * It then builds the controls and selects the report period whose end year matches the end date.
 * After that it loads data through a Pr_Employee_Salary_Year object, binds the tree and grid, and
 * applies layout. LoadData either creates that object or pushes the stored range, type and
 * condition into it and reloads. LoadLayout hides most toolbar actions, and LayoutGrid sets grid
 * view options and marks a fixed set of columns editable.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Year : FrmDataEditList
    {
        #region Private variable
        /// <summary>
        /// Same instance as DataObject, cast to its concrete type; it is assigned only in
        /// LoadData's first branch, and the reload branch depends on that having run.
        /// </summary>
        private Pr_Employee_Salary_Year salaryYear;
        private DevExpress.Utils.WaitDialogForm waitDialog;
        private GARRERIAFunction functionInfo;
        private int filterToggleCount = 0;
        private DataRow dataRow = null;
        private System.ComponentModel.IContainer components;
        private GARRERIAGroupBox periodGroupBox;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIAButton firstActionButton;
        private GARRERIAButton saveButton;
        private GARRERIAButton closeButton;
        private GARRERIAButton exportButton;
        private GARRERIAButton printButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem1;
        private System.Windows.Forms.ToolStripSeparator contextSeparator1;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem2;
        private System.Windows.Forms.ToolStripSeparator contextSeparator2;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem5;
        private System.Windows.Forms.ToolStripSeparator contextSeparator3;
        private System.Windows.Forms.ToolStripSeparator contextSeparator4;
        private System.Windows.Forms.ToolStripSeparator contextSeparator5;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem6;
        private System.Windows.Forms.ToolStripSeparator contextSeparator6;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem7;
        private GARRERIAButton fourthActionButton;
        private GARRERIAButton filterButton;
        private GARRERIAButton fifthActionButton;
        private System.Windows.Forms.ToolStripSeparator contextSeparator7;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem8;
        private GARRERIAButton thirdActionButton;
        private GARRERIACalculatorCom calculator;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem11;
        /// <summary>
        /// condition, dayStart, dayEnd and currentUserCode are filled from the constructor
        /// arguments and copied into salaryYear on every reload in LoadData.
        /// </summary>
        private string condition = string.Empty;
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        private string employeeList = string.Empty;
        private string selectedParentId = string.Empty;
        private string currentUserCode = string.Empty;
        private string columnImportList = string.Empty;
        #endregion
        /// <summary>
        /// Builds the controls only; it runs no access check and loads no data or layout.
        /// </summary>
        public FrmPr_Employee_Salary_Year()
        {
            InitializeComponent();
        }
        /// <summary>
        /// day_start and day_end bound the data, typeData becomes the salary object's TypeData and
        /// a suffix of the form name, and condittion is passed through as the filter condition.
        /// </summary>
        public FrmPr_Employee_Salary_Year(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string condittion)
            : base(ftsmain)
        {
            condition = string.Empty;
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            employeeList = string.Empty;
            selectedParentId = string.Empty;
            currentUserCode = string.Empty;
            columnImportList = string.Empty;

            // The arguments overwrite the defaults set just above; typeData is stored in
            // currentUserCode.
            dayStart = day_start;
            dayEnd = day_end;
            currentUserCode = typeData;
            condition = condittion;

            // The access check runs before InitializeComponent, so a denied user gets DialogResult
            // Cancel and the constructor returns before any control or data is created.
            if (!HasSecUserAccess())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
                return;
            }
            // Tree nodes and grid rows are linked by the lower-cased employee id field, and grid
            // rows point to their parent department by the lower-cased department id.
            RelTreeListIdField = Pr_Employee_Salary_Year.EMPLOYEE_ID.ToLower();
            RelGridIdField = Pr_Employee_Salary_Year.EMPLOYEE_ID.ToLower();
            ParentRelGridIdField = Pr_Employee_Salary_Year.DEPT_ID.ToLower();

            InitializeComponent();

            // LoadData passes this.Name to LoadDataConfig on reload, so appending typeData keeps a
            // separate configuration for each type code.
            this.Name = this.Name + typeData;

            // Attaches the form's context menu to the grid; ShowContextMenu is only switched on
            // later, after layout.
            this.grid.ContextMenuStrip = this.contextMenuStrip;

            // Must follow InitializeComponent because it fills periodCombo; it also must precede
            // LoadData so the combo reflects the requested year.
            SelectReportYear(dayStart, dayEnd);
            this.ShowTreeList = true;
            LoadData();
            BindTreeList();
            BindGrid();
            this.ShowTextFooter = true;
            base.ConfigGrid();
            this.ConfigTreeList();
            this.LoadLayout();
            this.SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            this.ShowContextMenu = true;
            // Guards the focus call, since an empty tree would make Nodes[0] fail.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            LoadColumnExpressions();
            ConfigureColumns();
        }
        #region Override method

        #region Report period

        /// <summary>
        /// Lấy khoảng thời gian theo báo cáo
        /// </summary>
        private void SelectReportYear(System.DateTime dayStart, System.DateTime dayEnd)
        {
            // Loads the selectable report periods, each a ReportPeriod with at least a DayEnd
            // date.
            System.Collections.ArrayList reportPeriods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByYear_PR(this.GARRERIAMain, 0);

            this.periodCombo.Set(reportPeriods);
            // Index 0 is the fallback when no period ends in the same year as dayEnd.
            this.periodCombo.ComboBox.SelectedIndex = 0;

            for (int i = 0; i < this.periodCombo.ComboBox.Properties.Items.Count; i++)
            {
                // Periods are matched on the year of DayEnd only, and the loop stops at the first
                // hit. For example, if the second and third periods both end in dayEnd's year,
                // index 1 is chosen.
                if (((GARRERIA.Base.Systems.ReportPeriod)this.periodCombo.ComboBox.Properties.Items[i]).DayEnd.Year == dayEnd.Year)
                {
                    this.periodCombo.ComboBox.SelectedIndex = i;
                    break;
                }
            }

            return;
        }
        #endregion

        ///<summary>
        ///Khởi tạo dữ liệu
        /// </summary>
        public override void LoadData()
        {
            //Ban đầu khởi tạo
            if (this.DataObject == null)
            {
                // First call: creates the business object and loads its configuration with an
                // empty key, but does not call its LoadData.
                DataObject = new Pr_Employee_Salary_Year(GARRERIAMain, false);
                salaryYear = (Pr_Employee_Salary_Year)this.DataObject;
                salaryYear.LoadDataConfig(string.Empty);
            }
            else
            {
                // Reload: copies the stored range, type and condition into the object before
                // LoadData, then loads configuration under this form's Name.
                salaryYear.Condittion = condition;
                salaryYear.TypeData = currentUserCode;
                salaryYear.Day_Start = dayStart;
                salaryYear.Day_End = dayEnd;
                salaryYear.LoadData();
                salaryYear.LoadDataConfig(this.Name);
            }
        }

        /// <summary>
        /// The base layout is applied first, then grid settings, and finally nine toolbar items are
        /// hidden: New, SaveNew, Copy, Save, Delete, Refresh, Undo, ImportExcel and Config.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            this.LayoutGrid();

            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Runs after base.LayoutGrid so these settings override the base ones: taller column
        /// headers (25), visible headers, and no group panel, column menu or auto filter row.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            this.grid.ViewGrid.ColumnPanelRowHeight = 25;
            this.grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsMenu.EnableColumnMenu = false;
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;

            // Columns are looked up by name constants from Pr_Employee_Salary, not
            // Pr_Employee_Salary_Year, so each of these names must exist among the grid's columns.
            // These columns, identity fields and money, coefficient, workday, overtime, region and
            // KPI amounts, are the ones set editable here.
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.REMIND_CODE].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.FULLNAME].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.SALARY_COEFFICIENT].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.BRIEFCASE_MONEY_ACTUAL].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.BRIEFCASE_MONEY].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.DEPT_ID].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.DEPT_NAME].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.STATUS_NAME].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.BRIEFCASE_MONEY_DOT].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.BRIEFCASE_COEFFICIENT].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.EMPLOYEE_ID].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.SALARY_MONEY].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.SALARY_COEFFICIENT_PRODUCTION].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.SALARY_MONEY_PRODUCTION].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.WORKDAY].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.WORKHOUR].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.WORKHOUR_OT].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.WORKDAY_OT].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.REGION_MONEY].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.MONEY_INSPEND_810].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.KPI_MONEY_DEPT].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.KPI_MONEY_VTVL].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Pr_Employee_Salary.KPI_MONEY_TEAM].OptionsColumn.AllowEdit = true;
        }
        #endregion

        #region Event click
        #endregion
    }
}
