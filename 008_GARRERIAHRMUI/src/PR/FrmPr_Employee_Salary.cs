/*
 * A list-edit form for employee salary rows over one pay period, built on FrmDataEditList. The
 * parameterized constructor stores the period and filter arguments and checks user rights, closing
 * with a role-failure result when the check fails. It then runs setup in a fixed order: period
 * selection, data load, tree and grid binding, layout and column setup. LoadData creates the
 * Pr_Employee_Salary business object when DataObject is null; otherwise it copies the stored
 * period and filter fields into that object and reloads. LoadLayout hides the base toolbar's edit
 * buttons, and LayoutGrid opens a fixed set of staff and salary columns for editing.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;
using DevExpress.XtraBars;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Tools;
using System;
using System.IO;
using System.Data;
using System.Collections;
using GARRERIA.HRMBusiness.PR;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Helpers;
using Application = Microsoft.Office.Interop.Excel.Application;
using Path = System.IO.Path;
using GARRERIA.HRMReport.PR;

namespace GARRERIA.HRMUI.PR
{   
    public partial class FrmPr_Employee_Salary : FrmDataEditList
    {      
        #region Property

        /// <summary>
        /// Typed alias of DataObject. It is assigned only in the LoadData branch that creates
        /// DataObject, and the other branch of LoadData reads it through this field.
        /// </summary>
        Pr_Employee_Salary salaryBusiness;
        Pr_Employee_Salary_Config salaryConfig;
        Pr_Employee_Salary_Update_Day salaryUpdateDay;
        WaitDialogForm waitDialog;
        GARRERIAFunction garreriaFunction;
        int savedRowIndex;
        DataRow currentDataRow;
        decimal runningTotal;
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Period picker filled by SelectPeriodByMonth; its items are cast to ReportPeriod when the
        /// matching month is searched.
        /// </summary>
        GARRERIASingleComboCom periodCombo;
        GARRERIAButton refreshButton;
        GARRERIAButton saveButton;
        GARRERIAButton deleteButton;
        GARRERIAButton copyButton;
        GARRERIAButton toolButtonTwo;
        /// <summary>
        /// Attached to the grid in the constructor; whether it appears is governed by
        /// ShowContextMenu, which depends on the user's rights.
        /// </summary>
        ContextMenuStrip gridContextMenu;
        ToolStripMenuItem copyMenuItem;
        ToolStripMenuItem saveMenuItem;
        ToolStripSeparator menuSeparator1;
        ToolStripMenuItem deleteMenuItem;
        ToolStripMenuItem refreshMenuItem;
        ToolStripMenuItem importMenuItem;
        ToolStripSeparator menuSeparator2;
        ToolStripMenuItem configMenuItem;
        GARRERIAButton printButton;
        ToolStripMenuItem printMenuItem;
        GARRERIAButton exportButton;
        GARRERIAButton filterButton;
        GARRERIAButton filterButton2;
        ToolStripSeparator menuSeparator3;
        ToolStripMenuItem filterMenuItem;
        GARRERIAButton closeButton;
        GARRERIACalculatorCom calculator;
        ToolStripMenuItem calculatorMenuItem;
        ToolStripMenuItem calculateMenuItem;
        ToolStripMenuItem summaryMenuItem;
        ToolStripMenuItem totalMenuItem;
        ToolStripMenuItem averageMenuItem;
        GARRERIAComboCom employeeCombo;
        ToolStripMenuItem employeeMenuItem;
        ToolStripMenuItem employeeDetailMenuItem;
        GARRERIAButton okButton;
        GARRERIAButton cancelButton;
        ToolStripMenuItem helpMenuItem;
        GARRERIAButton helpButton;
        GARRERIAButton previousButton;
        GARRERIAButton nextButton;
        ToolStripMenuItem lastMenuItem;

        /// <summary>
        /// Filter text passed to salaryBusiness.Condittion on every LoadData call after the first.
        /// </summary>
        string condition = string.Empty;
        /// <summary>
        /// Period start: it feeds both salaryBusiness.Day_Start and the Day_Start SQL parameter.
        /// </summary>
        DateTime salaryDate = DateTime.Today;
        /// <summary>
        /// Period end: it feeds salaryBusiness.Day_End and the Day_End SQL parameter.
        /// </summary>
        DateTime dayEnd = DateTime.Today;
        DateTime lockStart = DateTime.Today;
        DateTime lockEnd = DateTime.Today;
        string extraText1 = string.Empty;
        string extraText2 = string.Empty;
        /// <summary>
        /// Holds the typeData constructor argument and is copied to salaryBusiness.TypeData in
        /// LoadData.
        /// </summary>
        string currentUserCode = string.Empty;
        /// <summary>
        /// Holds typeData_base and is copied to salaryBusiness.TypeData_Base.
        /// </summary>
        string typeDataBase = string.Empty;
        /// <summary>
        /// Holds time_TMP and is copied to salaryBusiness.Time_TMP.
        /// </summary>
        string timeSheetCode = string.Empty;
        string editableColumnNames = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls only: it runs no rights check, period selection or data load.
        /// </summary>
        public FrmPr_Employee_Salary()      
        {
            InitializeComponent();           
        }

        /// <summary>
        /// The constructor's arguments become the period and filter state that LoadData later
        /// copies into the business object.
        /// </summary>
        public FrmPr_Employee_Salary(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string typeData_base, string time_TMP, string condittion)
            : base(ftsmain)    
        {
            this.condition = string.Empty;
            this.salaryDate = DateTime.Today;
            this.dayEnd = DateTime.Today;
            this.lockStart = DateTime.Today;
            this.lockEnd = DateTime.Today;
            this.extraText1 = string.Empty;
            this.extraText2 = string.Empty;
            this.currentUserCode = string.Empty;
            this.typeDataBase = string.Empty;
            this.timeSheetCode = string.Empty;
            this.editableColumnNames = string.Empty;

            // These assignments must come before the LoadData call below, because LoadData reads
            // these fields rather than the constructor's arguments.
            this.salaryDate = day_start;
            this.dayEnd = day_end;
            this.currentUserCode = typeData;
            this.typeDataBase = typeData_base;
            this.timeSheetCode = time_TMP;
            this.condition = condittion;

            // The rights check runs before InitializeComponent. A user who fails it gets
            // DialogResult set to RoleFail and the form closes before any control or data is
            // created. The return skips all remaining setup.
            if (!CheckSecUserRights())
            {
                this.DialogResult = (DialogResult)DialogResultEnum.RoleFail;
                this.Close();
                return;
            }

            // The relationship fields are set before the tree and grid binding calls further down:
            // organization is the tree and grid link field, and staff is the parent grid field.
            RelTreeListIdField = TableName.Organization_Table;
            RelGridIdField = TableName.Organization_Table;
            ParentRelGridIdField = TableName.Staff_Table;
            InitializeComponent();
            // The form's Name depends on typeData. LoadData passes Name to LoadDataConfig and
            // FormName, so Name must be set before LoadData runs.
            this.Name = GetFormName(Name, typeData);
            this.grid.ContextMenuStrip = gridContextMenu;
            // The context menu is shown when the user holds at least one of the insert, delete or
            // update rights.
            ShowContextMenu = GARRERIAFunction.IsInsert || GARRERIAFunction.IsDelete || GARRERIAFunction.IsUpdate;

            // Period selection happens before data loading, so the combo already shows the month
            // being loaded.
            SelectPeriodByMonth(day_start, day_end);

            // The tree is shown when the user holds any of the access, insert, delete or update
            // rights.
            ShowTreeList = (GARRERIAFunction.IsAccess || GARRERIAFunction.IsInsert || GARRERIAFunction.IsDelete || GARRERIAFunction.IsUpdate) && true;
            ShowTextFooter = false;
            // Data is loaded before the tree and grid are bound, and layout and tree configuration
            // follow the grid setup.
            LoadData();
            BindTreeList();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();
            SetControls();

            // Raises the two group panels in z-order so they sit above overlapping controls.
            groupBox.BringToFront();
            groupGrid.BringToFront();
            // Focuses the first root node only when the tree has nodes; an empty tree leaves no
            // node focused.
            if (treeList.Nodes.Count > 0)
            {
                int i = treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            // Column expressions and column configuration run last, after data, grid and layout
            // are in place.
            ApplyColumnExpressions();
            ConfigureGridColumns();  
        }
        /// <summary>
        /// Loads the monthly payroll periods into the combo and selects the first item whose DayEnd
        /// month equals day_end's month. Only the month is compared, not the year. For example, if
        /// day_end is 31 March and the list holds March periods of two years, the earlier one in
        /// the list wins. If no item matches, the selection stays wherever Set left it.
        /// </summary>
        private void SelectPeriodByMonth(DateTime day_start, DateTime day_end)
        {
            ArrayList ar = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);

            periodCombo.Set(ar);
 
            // Each item must be a ReportPeriod, or the cast throws InvalidCastException.
            for (int i = 0; i < periodCombo.ComboBox.Properties.Items.Count; i++)
                if (((ReportPeriod)periodCombo.ComboBox.Properties.Items[i]).DayEnd.Month == day_end.Month)
                {
                    periodCombo.ComboBox.SelectedIndex = i;
                    break;
                }
        }

        #endregion

        /// <summary>
        /// Called from the constructor. On the call where DataObject is null it only creates the
        /// business object and loads configuration. Any later call pushes the form's period and
        /// filter fields into the object, then reloads data and configuration for this form's Name.
        /// </summary>
        public override void LoadData()
        {
            // This branch loads configuration with an empty form name and loads no salary rows.
            if (DataObject == null)
            {
                DataObject = new Pr_Employee_Salary(GARRERIAMain, true);
                salaryBusiness = ((Pr_Employee_Salary)DataObject);
                salaryBusiness.LoadDataConfig(String.Empty);
            }
            else
            {
                // The SQL parameters are built only while FormName is still empty, so they keep
                // the first period's dates. Day_Start and Day_End below are refreshed on every
                // call. Each date is formatted with Format_SQL_DayTime before it is added to a
                // fresh Hashtable, which avoids duplicate-key errors from Add.
                if (String.IsNullOrEmpty(salaryBusiness.FormName))
                {
                    salaryBusiness.FormName = Name;
                    salaryBusiness.ParaSQL = new Hashtable();
                    salaryBusiness.ParaSQL.Add(TableParam.Day_Start, salaryDate.ToString(SysSecretKey.Format_SQL_DayTime));
                    salaryBusiness.ParaSQL.Add(TableParam.Day_End, dayEnd.ToString(SysSecretKey.Format_SQL_DayTime));
                }
                // These values are copied on every call, so edits to the form fields take effect
                // on the next LoadData.
                salaryBusiness.Condittion = condition;
                salaryBusiness.TypeData = currentUserCode;
                salaryBusiness.TypeData_Base = typeDataBase;
                salaryBusiness.Time_TMP = timeSheetCode;

                salaryBusiness.Day_Start = salaryDate;
                salaryBusiness.Day_End = dayEnd;

                // Data is loaded before the form-specific configuration.
                salaryBusiness.LoadData();
                salaryBusiness.LoadDataConfig(Name);
            }
        }

        /// <summary>
        /// The base layout runs first, so the visibility settings here override whatever it set.
        /// The standard new, save, copy, delete, refresh, undo, import and config buttons are
        /// hidden.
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
            // Tooltips on the grid stay up for 30000 ms, which is 30 seconds.
            toolTipController.AutoPopDelay = 30000;
            grid.ToolTipController = toolTipController;
        }

        /// <summary>
        /// After the base grid layout, this sets 60-pixel column headers, shows the group panel and
        /// auto-filter row, and opens the listed columns for editing. Each column is looked up by
        /// field name; a field name missing from the view gives a null column here and the property
        /// access throws.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.ColumnPanelRowHeight = 60;
            grid.ViewGrid.OptionsView.ShowColumnHeaders = true;
            grid.ViewGrid.OptionsMenu.EnableColumnMenu = true;
            grid.ViewGrid.OptionsView.ShowGroupPanel = true;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // The staff and organization columns come first and are made editable.
            grid.ViewGrid.Columns[Staff_Table.Code].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.Staff_HoTen].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.Gender].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.Staff_JobTitleCode].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.Staff_StatusCode].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.Staff_RankID].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.IsMaternity].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.IsInsurrance].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Organization_Table.Organization_Manages_Code].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.Organization_RelationID].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Staff_Table.Staff_CariBankNo].OptionsColumn.AllowEdit = true;
            // The salary, allowance, deduction, insurance, pension and union amount columns, plus
            // ConfirmStatusID, are made editable.
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.BonusAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.AllowanceMealAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.AllowanceTelephoneAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.AllowanceOtherAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.AdvanceAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.DeductionAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.MinimumInsuranceSalaryAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.PersonalIncomeTaxReductionAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalWorkDayNumber].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalStandardHoliday].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalBenifitLeaveDayNumber].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.MonthlySalaryCoefficient].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.MonthlySalaryAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.MonthlyNetSalaryAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.DailyNetSalaryAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.HourlyNetSalaryAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalWorkHourSalaryAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalBenifitLeaveDayNumberAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalLeaveSocialInsuranceSalaryAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.ConfirmStatusID].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalLeaveDayNumber].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalLeaveDayNumberAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalNightHourNumber].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalNightHourNumberAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalMissingDayNumber].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalMissingDayNumberAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalWorkOutHourNumber].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalWorkOutHourNumberAmount].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalSalaryIncome].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalNormalIncome].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.TotalLegalIncome].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Insurance_Basic_Rate_Staff].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Insurance_Rate_Staff].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Insurance_Amount_Staff].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Pension_Amount_Staff].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Union_Amount_Staff].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Other_Amount_Staff].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Insurance_Rate_Company_Avg].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Insurance_Amount_Company].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Pension_Amount_Company].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Union_Amount_Company].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Other_Amount_Company].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Insurance_Rate_Company_Main].OptionsColumn.AllowEdit = true;
            grid.ViewGrid.Columns[Pr_Employee_Salary_Table.Total_Insurance_Rate_Company_Minor].OptionsColumn.AllowEdit = true;
        }
    }
}
