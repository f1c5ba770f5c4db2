/*
 * Shows employee salary rows in a grid beside an organization tree, for one salary period and one
 * data type. The parameterized constructor stores its arguments in fields, checks the user, links
 * tree and grid by organization ID, then loads data, binds both controls and applies saved
 * layouts. LoadData creates the business object on its first call and only loads rows on later
 * calls. LoadLayout hides most toolbar commands, and LayoutGrid makes identity and money columns
 * read-only.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport.PR;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraEditors.Controls;
using GARRERIA.HRMBusiness.HR;
using DevExpress.Utils.Menu;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMReport.PR.Report;
using GARRERIA.HRMReport.Reports.TIMEKEEPING;
using GARRERIA.Base;
using GARRERIA.HRMReport.TIMEKEEPING;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_NS : FrmDataEditList
    {
        #region --. FIELD .--

        /// <summary>
        /// Same object as DataObject, cast to its concrete type so LoadData can set the
        /// salary-specific properties.
        /// </summary>
        private Pr_Employee_Salary_NS salaryBusiness;
        private WaitDialogForm waitDialog;
        private GARRERIAFunction securityFunction;
        private int filterToggleCount;
        private DataRow currentRow;
        private System.ComponentModel.IContainer components;
        private string condition = string.Empty;
        /// <summary>
        /// With dayEnd, bounds the salary period; both go to the business object as Day_Start and
        /// Day_End, and dayEnd also picks the period in the combo.
        /// </summary>
        private DateTime salaryDate = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        private string focusedNodeId = string.Empty;
        private string exportFileName = string.Empty;
        /// <summary>
        /// Holds the typeData argument; it is appended to the form name and passed to the business
        /// object as TypeData.
        /// </summary>
        private string currentUserId = string.Empty;
        private string baseDataType = string.Empty;
        private string timeSheetKey = string.Empty;
        private string columnImportList = string.Empty;
        #endregion


        #region --. CONSTRUCTOR .--

        public FrmPr_Employee_Salary_NS()
        {
            InitializeComponent();
        }
        public FrmPr_Employee_Salary_NS(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string typeData_base, string time_TMP, string condittion) : base(ftsmain)
        {
            condition = string.Empty;
            salaryDate = DateTime.Today;
            dayEnd = DateTime.Today;
            focusedNodeId = string.Empty;
            exportFileName = string.Empty;
            currentUserId = string.Empty;
            baseDataType = string.Empty;
            timeSheetKey = string.Empty;
            columnImportList = string.Empty;
            salaryDate = day_start;
            dayEnd = day_end;
            currentUserId = typeData;
            baseDataType = typeData_base;
            timeSheetKey = time_TMP;
            condition = condittion;
            // If the check fails, the form closes and the constructor returns before
            // InitializeComponent, so no control is built and no data is loaded.
            if (!CheckSecUser()) { DialogResult = DialogResult.Cancel; Close(); return; }
            // These names tell the base form which column links tree nodes to grid rows and which
            // column holds a node's parent.
            this.RelTreeListIdField = "OrgStructureID";
            this.RelGridIdField = "OrgStructureID";
            this.ParentRelGridIdField = "IDParent";


            InitializeComponent();
            // LoadData passes this suffixed name to LoadDataConfig, so each typeData value keeps
            // its own configuration.
            base.Name = base.Name.ToUpper() + currentUserId; // gắn tên form theo Data
            this.grid.ContextMenuStrip = contextMenu;
            this.ShowContextMenu = true;
            // Must follow InitializeComponent because it fills periodCombo.
            SelectReportPeriod(salaryDate, dayEnd);
            this.ShowTreeList = true;
            this.ShowTextFooter = true;
            // Runs before BindTreeList and BindGrid so both bind to loaded data.
            LoadData();
            BindTreeList();
            BindGrid();

            base.LoadLayout();
            base.ConfigGrid();
            ConfigTreeList();
            SetControls();

            groupBox.BringToFront();
            groupGrid.BringToFront();
            // The first node is focused only when the tree has nodes; an empty tree leaves focus
            // unset.
            if (treeList.Nodes.Count > 0)
            {
                int Index1 = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            RefreshUnboundExpressions();
            ApplyColumnSettings();
        }

        /// <summary>
        /// Fills the combo with monthly periods and selects the first one whose DayEnd month equals
        /// day_end's month; the year is not compared, so a March end date picks the first March
        /// period listed. With no match the selection is left as is.
        /// </summary>
        private void SelectReportPeriod(DateTime day_start, DateTime day_end)
        {
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            periodCombo.Set(periods);

            for (int iIndex = 0; iIndex < periodCombo.ComboBox.Properties.Items.Count; iIndex++)
            {
                ReportPeriod _ReportPeriod = (ReportPeriod)periodCombo.ComboBox.Properties.Items[iIndex];
                if (_ReportPeriod.DayEnd.Month == day_end.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = iIndex;
                    return;
                }
            }
        }
        #endregion


        #region --. LOAD DATA .--
        /// <summary>
        /// When DataObject is null, this only creates the business object and loads its
        /// configuration under an empty name, then returns without loading rows; later calls copy
        /// the form's fields into the object and load rows.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_NS(GARRERIAMain, true);
                salaryBusiness = (Pr_Employee_Salary_NS)DataObject;

                salaryBusiness.LoadDataConfig("");
                return;
            }
            // These properties must be set before salaryBusiness.LoadData so the load uses the
            // current period, condition and type keys.
            salaryBusiness.Condittion = condition;
            salaryBusiness.TypeData = currentUserId;
            salaryBusiness.TypeData_Base = baseDataType;
            salaryBusiness.Time_TMP = timeSheetKey;
            salaryBusiness.Day_Start = salaryDate;
            salaryBusiness.Day_End = dayEnd;
            salaryBusiness.LoadData();

            // Loaded after the rows, under the form name that carries the typeData suffix.
            salaryBusiness.LoadDataConfig(this.Name);
        }
        #endregion
        #region --. CẤU HÌNH TOOLBAR + GIAO DIỆN .--


        /// <summary>
        /// Hides the new, copy, save, delete, refresh, undo, Excel import and configuration
        /// commands, leaving the grid without those toolbar actions.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.RefreshVisible = BarItemVisibility.Never;
            ToolBar.UndoVisible = BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Never;
            // The delay is in milliseconds, so grid tooltips stay up for 10 seconds.
            toolTipController.AutoPopDelay = 10000;
            grid.ToolTipController = toolTipController;

        }
        #endregion
        #region -- CONFIG GRID --

        /// <summary>
        /// Runs the base layout first, then overrides view options; the column header row is made
        /// 45 pixels tall.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.ColumnPanelRowHeight = 45;
            grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
            grid.ViewGrid.OptionsMenu.EnableColumnMenu = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = true;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // Names, organization and rate columns cannot be edited in the grid; columns not
            // listed keep whatever the base layout allows.
            grid.ViewGrid.Columns["EmployeeID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["FullName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["FullName_Other"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["AccountNumber"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["OrgstructureName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["OrgstructureName_Up"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Money_Hour"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Money_Day"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Money_Month"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["AllowanceName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["MoneyName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Naturalday_WorkDay_Total_PayOff_PreDay"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["AuthorizedleDay_PreDay"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Net_Money_NoKPI_NoTotal"].OptionsColumn.AllowEdit = false;
        }
        #endregion
    }
}
