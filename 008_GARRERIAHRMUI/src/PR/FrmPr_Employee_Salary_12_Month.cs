/*
 * Shows a salary list for one period, with a department tree list beside an employee grid. The
 * main constructor takes a date range, a type string and a condition string. If the permission
 * check passes, it builds the controls and fills a period combo from the end date's year. It then
 * loads data through the business object, binds the tree and grid, configures them and applies the
 * layout. The layout hides the toolbar's edit buttons and locks most grid columns. The
 * constructor's order matters: data loads before binding, and the layout runs after the grid and
 * tree are configured.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using DevExpress.Utils;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.PR
{
      /// <summary>
      ///
            /// Employee_Salary_12_Month
            /// 
            /// </summary>
        public partial class FrmPr_Employee_Salary_12_Month : GARRERIA.Base.Forms.FrmDataEditList
    {          
        #region "khai bao bien"
                
	   /// <summary>
	   /// Typed reference to the same object held in DataObject; LoadData sets it together with
	   /// DataObject, so it is null until LoadData first runs.
	   /// </summary>
	   GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_12_Month salaryBusiness;
        DevExpress.Utils.WaitDialogForm waitForm = null;
        GARRERIAFunction securityFunction;
        int toggleCounter;
        DataRow secUserRow;
        System.ComponentModel.IContainer components;
        GARRERIAGroupBox periodGroupBox;
        GARRERIASingleComboCom periodCombo;
        GARRERIAButton actionButton1;
        GARRERIAButton actionButton2;
        GARRERIAButton actionButton8;
        GARRERIAButton actionButton3;
        GARRERIAButton actionButton4;
        System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        System.Windows.Forms.ToolStripMenuItem menuItem1;
        System.Windows.Forms.ToolStripSeparator separator1;
        System.Windows.Forms.ToolStripMenuItem menuItem2;
        System.Windows.Forms.ToolStripSeparator separator2;
        System.Windows.Forms.ToolStripMenuItem menuItem3;
        System.Windows.Forms.ToolStripMenuItem menuItem4;
        System.Windows.Forms.ToolStripMenuItem menuItem5;
        System.Windows.Forms.ToolStripSeparator separator3;
        System.Windows.Forms.ToolStripSeparator separator4;
        System.Windows.Forms.ToolStripSeparator separator5;
        System.Windows.Forms.ToolStripMenuItem menuItem6;
        System.Windows.Forms.ToolStripSeparator separator6;
        System.Windows.Forms.ToolStripMenuItem menuItem7;
        GARRERIAButton actionButton5;
        GARRERIAButton filterButton;
        GARRERIAButton actionButton6;
        System.Windows.Forms.ToolStripSeparator separator7;
        System.Windows.Forms.ToolStripMenuItem menuItem8;
        GARRERIAButton actionButton7;
        GARRERIACalculatorCom calculatorControl;
        System.Windows.Forms.ToolStripMenuItem menuItem9;
        System.Windows.Forms.ToolStripMenuItem menuItem10;
        System.Windows.Forms.ToolStripMenuItem menuItem11;
        /// <summary>
        /// Filter values copied from the constructor arguments; LoadData pushes the condition, the
        /// type and both dates into the business object before each reload.
        /// </summary>
        string conditionFilter = String.Empty;
        DateTime periodStart = DateTime.Today;
        DateTime periodEnd = DateTime.Today;
        string employeeListFilter = string.Empty;
        string selectedParentId = string.Empty;
        string configFilter = string.Empty;
        string allowEditFieldNames = string.Empty;
        #endregion
        
        #region "Property"
        #endregion
        
        #region "Contructor"
        
        /// <summary>
        /// Khởi tạo mặc định
        /// </summary>
        public FrmPr_Employee_Salary_12_Month()
        {
            // Builds only the designer controls; it passes no main object to the base, so no data
            // is loaded and no layout is set.
            InitializeComponent();
        }
        
        public FrmPr_Employee_Salary_12_Month(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string condittion)
            : base(ftsmain)
        {       
            conditionFilter = String.Empty; periodStart = DateTime.Today; periodEnd = DateTime.Today; employeeListFilter = String.Empty; selectedParentId = String.Empty; configFilter = String.Empty; allowEditFieldNames = String.Empty;       
            
            periodStart = day_start;
            periodEnd = day_end;
            configFilter = typeData;
            conditionFilter = condittion;

            #region " Check Menu"
            // When the permission check fails, the form closes and returns before
            // InitializeComponent, so none of the later setup runs.
            if (!CheckSecUser())
            {
                this.DialogResult = DialogResult.None;
                this.Close();
                return;
            }
            #endregion
            
	        // Names the columns the base form uses to relate the tree list to the grid:
	        // DepartmentID as the row key and DepartmentRef as the parent column.
	        RelTreeListIdField = "DepartmentID";
            RelGridIdField = "DepartmentID";
            ParentRelGridIdField = "DepartmentRef";      
            InitializeComponent();
	        
            #region " Config menu "
            // The form Name joins a string table entry with the type string, and LoadData later
            // passes this Name to LoadDataConfig. Each type string therefore reads its own saved
            // configuration.
            Name = global::Resources.StringTable.Get(158311) + configFilter;
            grid.ContextMenuStrip = contextMenuStrip;
            // The grid's context menu is shown only when the main object grants the export
            // permission.
            ShowContextMenu = ftsmain.PERMISION_MENU_EXPORT;

            Load_DateTime(periodStart, periodEnd);

            #endregion

            ShowTreeList = ftsmain.ShowTreeList;
            LoadData();
            BindTreeList();
            BindGrid();

            ShowTextFooter = ftsmain.ShowTextFooter;
            ConfigGrid();
            ConfigTreeList();
	        LoadLayout();

            SetControls();
            
            #region " Panel Control trung lap"
            groupBox.BringToFront();
            groupGrid.BringToFront();
            #endregion
            
            // Focuses the first root node only when the tree has any nodes, since Nodes[0] would
            // throw on an empty tree.
            if (treeList.Nodes.Count > 0)
            {
                Int32 int_return = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
	        // These run last, after the data is bound and the grid, tree and layout are
	        // configured.
	        ApplyColumnExpressions();
            ConfigureColumns();
        }
        
        private void Load_DateTime(DateTime _day_start, DateTime _day_end)
        {            
            // Fetches the report periods grouped by year and loads them into the combo; index 0 is
            // preselected as the fallback.
            ArrayList arrReportPeriod = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByYear_PR(base.GARRERIAMain, 8);
            periodCombo.Set(arrReportPeriod);
            periodCombo.ComboBox.SelectedIndex = 0;

            int int_return;
            // Selects the first period whose DayEnd year equals the year of the passed end date.
            // For example, if the items end in years Y1 and Y2 and the end date falls in Y2, index
            // 1 is selected. If no year matches, index 0 stays selected.
            for (int_return = 0; int_return < periodCombo.ComboBox.Properties.Items.Count; int_return++)
            {
                if ((periodCombo.ComboBox.Properties.Items[int_return] as GARRERIAReportPeriod).DayEnd.Year == _day_end.Year)
                {
                    periodCombo.ComboBox.SelectedIndex = int_return;
                    break;
                }
            }
        }
        #endregion
        
        #region "Data"
        /// <summary>
        /// Load dữ liệu và đổ vào các control tương ứng
        /// </summary>
        public override void LoadData()
        {            
            // On the first call the business object is created and reads the configuration under
            // an empty name; this branch does not push the filter fields or call LoadData.
            if (DataObject == null)
            {
                DataObject = new GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_12_Month(GARRERIAMain, false);
                salaryBusiness = (GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_12_Month)DataObject;
                salaryBusiness.LoadDataConfig("");
            }
            else
            {
                // On later calls the current filters are copied into the business object before it
                // reloads, then the configuration is read under the form's Name.
                salaryBusiness.Condittion = conditionFilter;
                salaryBusiness.TypeData = configFilter;
                salaryBusiness.Day_Start = periodStart;
                salaryBusiness.Day_End = periodEnd;
                DataObject.LoadData();
                salaryBusiness.LoadDataConfig(Name);
            }
        }
        #endregion
        
        #region "Load - Config"
        
        /// <summary>
        /// Load layout
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, then the grid layout and the toolbar changes, so these
            // settings override any the base applies.
            base.LoadLayout(ftsmain);

            LayoutGrid();
            // Hides every record-changing toolbar action (new, save, copy, delete, undo, import)
            // along with refresh and config. The grid is left as a view with only in-cell edits
            // where columns allow it.
            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        /// <summary>
        /// Layout GridControl: chiều cao dòng header,...
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            // A 40-pixel header row gives column captions room to wrap onto more than one line.
            grid.ViewGrid.ColumnPanelRowHeight = 40;

            grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
            grid.ViewGrid.OptionsMenu.EnableColumnMenu = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = true;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;

            // Columns are looked up by field name, so each name must exist in the loaded data. The
            // DevExpress indexer returns null for an unknown name, and setting OptionsColumn on it
            // would throw. Employee_ID stays editable, while the name, organisation, leave,
            // close-flag and shift columns are locked.
            grid.ViewGrid.Columns["Employee_ID"].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns["Employee_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Employee_Surname"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Employee_Name_Passport"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Employee_Surname_Passport"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DepartmentID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Department_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DepartmentRef"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["TeamID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["TeamName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["GroupID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["GroupName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["PositionID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Position_Name"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["JobTitleID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["JobTitleName"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["flag_Leave"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Type_Leave"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ValueTypeLeave"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["flag_Close"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["Flag"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["WorkShift"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["TimeStartShift"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["TimeEndShift"].OptionsColumn.AllowEdit = false;
        }
        #endregion
    }
} 
