/*
 * Lists employee salary rows for a report period, grouped under a department tree, and opens
 * monthly or yearly salary print forms from that list. The working constructor runs LoadData,
 * LoadAllMonthInYear, BindTreeList, BindGrid, InitControl, ConfigGrid, LoadLayout and
 * ConfigTreeList in that order, because the later steps read the data object that LoadData
 * creates. The period fields reportOptionTwo and reportPeriodDate are shared state: the
 * constructor, cbbDate_ComboChange and btnCalculate_Click write them, and btnCalculate_Click and
 * btnSearch_Click pass them on. FocusedNodeChanged keeps mDepartmentId in step with the focused
 * tree node, and the yearly list print reads it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;
using System.Linq;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_List_NS : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Start of the active report period. The constructor seeds it from day_start.
        /// cbbDate_ComboChange overwrites it with the chosen period's DayStart, and
        /// btnCalculate_Click overwrites it from date_Start when both date editors hold values.
        /// LoadData and btnCalculate_Click copy it to mData.mDay_Start, and every print form opened
        /// by btnSearch_Click gets it as its first date.
        /// </summary>
        private DateTime reportOptionTwo;
        /// <summary>
        /// End of the active report period, written by the same three places as reportOptionTwo.
        /// LoadAllMonthInYear matches its month against the report period list to preselect a combo
        /// item, and it goes to mData.mDay_End and to every print form as the second date.
        /// </summary>
        private DateTime reportPeriodDate;

        /// <summary>
        /// Holds the main object given to the parameterised constructor. The methods below reach
        /// the main object through base.GARRERIAMain, which the base constructor receives from the
        /// same argument.
        /// </summary>
        private GARRERIAMain mGARRERIAMain;
        private GARRERIAFunction mFunction;
        /// <summary>
        /// Typed alias of DataObject, assigned where LoadData creates the data object. InitControl,
        /// both button handlers and the lookup handler dereference it, so LoadData must have
        /// created the object before any of them run.
        /// </summary>
        private Pr_Employee_Salary_List_NS mData;
        private DataRow mRow;
        private string mType = string.Empty;
        /// <summary>
        /// Employee filter that starts empty. LoadData's reload branch copies it to
        /// mData.Employee_Id, and InitControl preloads it into txtEmployeeID only when it is
        /// non-empty. btnCalculate_Click reads the lookup control directly and does not write back
        /// here.
        /// </summary>
        private string mEmployee_Id = string.Empty;
        /// <summary>
        /// Department ID of the focused tree node, set by FocusedNodeChanged. btnSearch_Click uses
        /// it only for the yearly print of a list. While it is empty, that path opens nothing.
        /// </summary>
        private string mDepartmentId = string.Empty;
        /// <summary>
        /// Type string taken from the constructor's typeData. It forms the end of the form's Name
        /// and is copied to mData.mTypeData in LoadData. The monthly print form receives it, but
        /// the yearly print form does not.
        /// </summary>
        private string reportOptionOne = string.Empty;

        #region Constructor
        /// <summary>
        /// Builds the controls only. No data object is created and mData stays unset, so this form
        /// has no rows to list or print.
        /// </summary>
        public FrmPr_Employee_Salary_List_NS()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the period bounds, the type string and the condition, then builds the form. Each
        /// later step depends on the ones before it, so keep the order.
        /// </summary>
        public FrmPr_Employee_Salary_List_NS(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typeData, string typeData_base, string time_TMP, string condittion)
            : base(ftsmain, GARRERIAFunctionCollection.PR_EMPLOYEE_INFOR_NS_LIST)
        {
            // The controls must exist before anything else runs, because LoadAllMonthInYear fills
            // cbbReportPeriod and InitControl configures txtEmployeeID and calcPersonMoney.
            this.InitializeComponent();
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            reportOptionOne = typeData;
            mType = condittion;
            mGARRERIAMain = ftsmain;

            // The tree is keyed by DEPARTMENT_ID with PARENT_ID as the parent link, and grid rows
            // relate to tree nodes through DEPARTMENT_ID. FocusedNodeChanged reads
            // RelTreeListIdField to fill mDepartmentId.
            this.RelTreeListIdField = GARRERIAFieldCollection.DEPARTMENT_ID;
            this.RelGridIdField = GARRERIAFieldCollection.DEPARTMENT_ID;
            this.ParentRelGridIdField = GARRERIAFieldCollection.PARENT_ID;
            // The Name is the function code followed directly by the type string, with no
            // separator. Lists opened with different typeData values therefore get distinct names.
            this.Name = string.Format("{0}{1}", GARRERIAFunctionCollection.PR_EMPLOYEE_INFOR_NS_LIST, reportOptionOne);
            // The tree is shown only when IsDept equals exactly 1. Any other value, including 0 or
            // 2, hides it.
            this.ShowTreeList = AppSetting.IsDept == 1;
            // The integer setting is cast straight to ListMode, so its stored number must match a
            // ListMode value. InitControl also reads EmployeeMode, comparing it with 0.
            this.Mode = (ListMode)AppSetting.EmployeeMode;
            // LoadData runs before the binders because BindTreeList, BindGrid and InitControl all
            // read the data object that this call creates.
            LoadData();
            // Fills the period combo and preselects the period whose end month matches
            // reportPeriodDate's month.
            LoadAllMonthInYear(reportOptionTwo, reportPeriodDate);
            this.BindTreeList();
            this.BindGrid();
            // The count must be strictly greater than StartNodeTreeListIndex for
            // Nodes[StartNodeTreeListIndex] to exist. With that many or fewer nodes, this code
            // leaves the focus unchanged.
            if (treeList.Nodes.Count > Base.GARRERIAConstant.StartNodeTreeListIndex)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[Base.GARRERIAConstant.StartNodeTreeListIndex]);
            }
            // InitControl needs mData's field info and DataSet, so it must follow LoadData. It
            // also follows the binders, as in the constructor order.
            InitControl();
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();
        }
        #endregion

        #region Override Function
        /// <summary>
        /// Applies menu visibility and edit rights from AppSetting after the base layout has
        /// loaded. The base call comes first so that these settings take effect over anything it
        /// set.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Each AppSetting integer is cast directly to BarItemVisibility, so the stored numbers
            // must be valid values of that enum for the toolbar buttons to show or hide as
            // intended.
            this.toolbar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)AppSetting.MenuShow;
            this.toolbar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)AppSetting.MenuNew;
            this.toolbar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)AppSetting.MenuRemove;
            // The whole grid view is editable only when GridEditable is non-zero.
            grid.ViewGrid.OptionsBehavior.Editable = AppSetting.GridEditable != 0;
            // Sets AllowEdit on every column from GridColumn, looking each column up by its
            // FieldName. The CHOOSE column is set again after the loop from GridColumn_On, so the
            // selection checkbox can stay editable while the other columns are locked. That
            // statement must stay after the loop, or the loop would overwrite it.
            foreach (DevExpress.XtraGrid.Columns.GridColumn sub in ((ColumnView)grid.ViewGrid).Columns)
            {
                ((ColumnView)grid.ViewGrid).Columns[sub.FieldName].OptionsColumn.AllowEdit = AppSetting.GridColumn != 0;
            }

            ((ColumnView)grid.ViewGrid).Columns[GARRERIAFieldCollection.CHOOSE].OptionsColumn.AllowEdit = AppSetting.GridColumn_On != 0;
        }

        /// <summary>
        /// Creates the data object on the first call and reloads it with the current filters on
        /// later calls.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // First call: creates the data object, allowing multi-select only when
                // GridMultiSelect is non-zero, and keeps the typed alias in mData. This branch
                // pushes no period, type or employee values and does not call the object's
                // LoadData.
                if (DataObject == null)
                {
                    DataObject = new Pr_Employee_Salary_List_NS(base.GARRERIAMain, AppSetting.GridMultiSelect != 0);
                    mData = ((Pr_Employee_Salary_List_NS)DataObject);
                }
                else
                {
                    // Later calls push the current type, period bounds and employee filter into
                    // mData, then reload it. The grid is not rebound here.
                    mData.mTypeData = reportOptionOne;
                    mData.mDay_Start = reportOptionTwo;
                    mData.mDay_End = reportPeriodDate;
                    mData.Employee_Id = mEmployee_Id;
                    ((Pr_Employee_Salary_List_NS)DataObject).LoadData();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with the full exception text and the method returns normally.
                // The constructor therefore goes on to the next steps even after a failure here.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the grid from the data object's DataSet, DataTable and TableName, then configures
        /// each column from its field info. Data is bound only at the end.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(((Pr_Employee_Salary_List_NS)DataObject).DataSet, ((Pr_Employee_Salary_List_NS)DataObject).DataTable, ((Pr_Employee_Salary_List_NS)DataObject).TableName);
            // CHOOSE gets a checkbox with a header check. btnSearch_Click reads these values to
            // decide which employees go into a monthly list print.
            grid.SetCheckHeaderColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.CHOOSE));
            // The first flag is GridColumnMerge == 0 for the ID columns, while EMPLOYEE_CODE and
            // EMPLOYEE_NAME below pass GridColumnMerge != 0. For any one setting value, those two
            // columns therefore get the opposite first flag from the other text columns. The
            // second flag is GridColumnVisible == 0 for all of them.
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.EMPLOYEE_TYPE_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.EMPLOYEE_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.EMPLOYEE_CODE), AppSetting.GridColumnMerge != 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.EMPLOYEE_NAME), AppSetting.GridColumnMerge != 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BASIC_SALARY_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BASIC_SALARY_TYPE_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BASIC_SALARY_LEVEL_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BASIC_SALARY_GRADE_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.UNDERTAKE_TYPE_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PAY_STATUS), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.POSITION_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.DEPARTMENT_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PARENT_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.DESCRIPTION), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            // Date columns take DateFormat as the edit format and DateDisplayFormat for display.
            grid.SetDateColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.DEPEND_RELATION_DATE), GARRERIAFormatConstant.DateFormat, GARRERIAFormatConstant.DateDisplayFormat);
            grid.SetDateColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.RELATIVE_TAX_DATE), GARRERIAFormatConstant.DateFormat, GARRERIAFormatConstant.DateDisplayFormat);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.COMPANY_ID), AppSetting.GridColumnMerge == 0, AppSetting.GridColumnVisible == 0);
            grid.SetDateColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.REGULARIZATION_DATE), GARRERIAFormatConstant.DateFormat, GARRERIAFormatConstant.DateDisplayFormat);
            // Work and hour counts (REAL_WORKS, OT, RO) use QuantilyFormat. The money columns that
            // follow use PaymentFormat.
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.REAL_WORKS), GARRERIAFormatConstant.QuantilyFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OT), GARRERIAFormatConstant.QuantilyFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.RO), GARRERIAFormatConstant.QuantilyFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BASIC_SALARY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BASIC_SALARY_NEW), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.REAL_SALARY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_PERFORMANCE), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.POSITION_SALARY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_FUNCTION), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PHONE_RELATIVE), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TRAVEL_RELATIVE), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PAY_WITH_ALL_HOUR_INSHIFT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SAT_SUN_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.HOLIDAY_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_EXTRA_OFFICIAL_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_EXTRA_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PAY_SPECIAL_SHIFT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PAY_OFFICIAL_NIGHT_SHIFT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.GRAVEYARD_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.EAT_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OVERTIME_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ATTENDANCE_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PROBATION_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PROBATION_HOLIDAY_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.COMPENSATION_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_13), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_MONEY_INCOME), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_INCOME), GARRERIAFormatConstant.PaymentFormat);
            // Deduction, tax and total columns without a suffix. The same field set is repeated
            // below with suffixes 1 through 9, all in PaymentFormat. A field added to one group
            // needs its own SetNumberColumn line in each group where it should be formatted.
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT1), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT2), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT3), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT4), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT5), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT6), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT7), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TOTAL_PAYMENT8), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHXH_MONEY9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHYT_MONEY9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BHTN_MONEY9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FEES_UNION_COST9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TICKET_PAYMENT9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_MONEY9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.LOAN9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SIMPLE_INCOME_TAX9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FREE_INCOME_TAX9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_INCOME_TAX9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BONUS_LOAD_INCOME_TAX9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_TAX9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ALL_INCOME_TAX9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX_ADDITIONS9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.INCOME_TAX9), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_PAYMENT_ALL), GARRERIAFormatConstant.PaymentFormat);
            // CONFIRM is shown as a plain check column, without the header check that CHOOSE has.
            grid.SetCheckColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.CONFIRM));
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.SALARY_PAYMENT), GARRERIAFormatConstant.PaymentFormat);
            // Standard and actual work counts use QuantilyFormat, like the day and hour columns
            // above.
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.MONTH_STAND_WORK), GARRERIAFormatConstant.QuantilyFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.WDAY_STANDARD_WORK), GARRERIAFormatConstant.QuantilyFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.MONTH_WORK), GARRERIAFormatConstant.QuantilyFormat);
            grid.SetCheckColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.FAULT_INCOME_TAX));
            // These four text columns pass fixed false flags, so the merge and visibility settings
            // in AppSetting do not affect them.
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.WORK_DESCRIPTION_NEW), false, false);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TAX_CODE), false, false);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.TAX_ID), false, false);
            grid.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.ERROR_SALARY), false, false);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.OTHER_INCOME_REDUCE), GARRERIAFormatConstant.PaymentFormat);
            grid.SetNumberColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.BASE_INCOME_TAX), GARRERIAFormatConstant.PaymentFormat);
            grid.SetCheckColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PAY_SALARY));
            grid.SetCheckColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.DECLARATION_230NPT));
            grid.SetCheckColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.NO_TAXABLE));
            grid.SetCheckColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.RESIDENT));
            grid.SetCheckColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.NO_STANT));
            // Binding comes last so that every column setting above is in place when the rows
            // arrive.
            grid.BindData();
        }

        /// <summary>
        /// Builds the department tree from the DEPARTMENT table of the data object's DataSet.
        /// DEPARTMENT_ID is the key and PARENT_ID links each row to its parent.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(((Pr_Employee_Salary_List_NS)DataObject).DataSet.Tables[GARRERIATableCollection.DEPARTMENT], GARRERIAFieldCollection.DEPARTMENT_ID, GARRERIAFieldCollection.PARENT_ID);
            // The ID and description columns follow TreeListColumnVisible, while PARENT_ID follows
            // the separate TreeListColumnParentVisible. The parent column can therefore be shown
            // or hidden on its own.
            treeList.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.DEPARTMENT_ID), AppSetting.TreeListColumnVisible == 0);
            treeList.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.PARENT_ID), AppSetting.TreeListColumnParentVisible == 0);
            treeList.SetTextColumn(((Pr_Employee_Salary_List_NS)DataObject).GetFieldInfo(GARRERIAFieldCollection.DESCRIPTION), AppSetting.TreeListColumnVisible == 0);
            treeList.BindData();
        }

        #region Event
        /// <summary>
        /// Reloads mData for the dates in the two editors and the employee in the lookup. The
        /// designer creates btnCalculate with Visible set to false.
        /// </summary>
        void btnCalculate_Click(object sender, EventArgs e)
        {
            try
            {
                // The four nested checks copy the dates only when both editors hold neither null
                // nor DBNull. If either is empty, the stored period keeps its last value from the
                // combo or the constructor.
                if (date_Start.DateTime.EditValue != null)
                {
                    if (date_Start.DateTime.EditValue != DBNull.Value)
                    {
                        if (date_End.DateTime.EditValue != null)
                        {
                            if (date_End.DateTime.EditValue != DBNull.Value)
                            {
                                reportOptionTwo = Convert.ToDateTime(date_Start.DateTime.EditValue);
                                reportPeriodDate = Convert.ToDateTime(date_End.DateTime.EditValue);
                            }
                        }
                    }
                }
                // The employee filter comes from the lookup's ID editor. A null EditValue makes
                // ToString throw, the catch shows the error and no reload happens. mEmployee_Id is
                // left unchanged.
                mData.Employee_Id = txtEmployeeID.txtID.EditValue.ToString().Trim();
                mData.mDay_Start = reportOptionTwo;
                mData.mDay_End = reportPeriodDate;
                // This calls the data object's LoadData directly, not the form's. mTypeData is not
                // pushed again here and keeps the value it last received.
                mData.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Resolves the typed employee ID through the lookup control. When the control reports a
        /// change, it commits the pending edit of the current row in the BindingContext entry for
        /// mData's DataSet and TableName.
        /// </summary>
        void txtEmployeeID_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[mData.DataSet, mData.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catch branches hand the error to ExceptionManager. GARRERIAException is
                // listed first because C# requires the more specific type to come before
                // Exception.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets up the calculator font and binds the employee lookup to the employee table in
        /// mData's DataSet. LoadData must have run first.
        /// </summary>
        void InitControl()
        {
            // The calculator uses the same font and size constants as the grid view.
            calcPersonMoney.Calculator.Font = new Font(GARRERIAFormatConstant.Font, GARRERIAFormatConstant.mFontSizeGridView);
            // The ID box length comes from the EMPLOYEE_ID field definition, so it matches the
            // column that the data object describes.
            txtEmployeeID.SetTextLength(mData.GetFieldInfo(GARRERIAFieldCollection.EMPLOYEE_ID));
            // The lookup uses the EMPLOYEE table as a grid list. Its last flag is true only when
            // EmployeeMode is 0, the same setting the constructor casts to ListMode.
            txtEmployeeID.Set(base.GARRERIAMain, mData.DataSet, GARRERIATableCollection.EMPLOYEE, ListType.GRID, AppSetting.EmployeeMode == 0);

            // A preset employee ID is written only when one exists. UpdateInfo then runs in both
            // cases, so the name part reflects whatever ID the box holds.
            if (mEmployee_Id.Length > 0)
            {
                txtEmployeeID.txtID.EditValue = mEmployee_Id;
            }
            txtEmployeeID.UpdateInfo();
        }

        /// <summary>
        /// After a permission check, opens a filter dialog and then one of two print forms. The
        /// monthly form is used when the dialog's GetMonth is set, and the yearly form otherwise.
        /// Within each, GetList_Em takes precedence over GetEmployee, and if neither is set the
        /// whole period is printed with empty filters.
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            // The security check sits before the try, so any exception it raises is not handled by
            // this method's catch.
            base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PR_SALARY_PRINTSALARY, MIRORIAFunctionCollection.EXECU_PR_SALARY_PRINTSALARY, DataAction.ExecuteAction, string.Empty);
            try
            {
                // With no rows in the list, the filter dialog is not shown at all.
                if (mData.DataTable.Rows.Count > 0)
                {
                    FrmChoose_Condition_Filter conditionFilter = new FrmChoose_Condition_Filter(base.GARRERIAMain);
                    if (conditionFilter.ShowDialog() == DialogResult.OK)
                    {
                        if (conditionFilter.GetMonth)
                        {
                            if (conditionFilter.GetList_Em)
                            {
                                string employee_Id = string.Empty;
                                string employee_TypeId = string.Empty;
                                // Collects the employees whose CHOOSE box is checked into two
                                // parallel strings, one for IDs and one for employee type IDs.
                                foreach (DataRow row in mData.DataTable.Rows)
                                {
                                    // Deleted rows are skipped because reading a field of a
                                    // deleted DataRow throws DeletedRowInaccessibleException.
                                    if (row.RowState != DataRowState.Deleted)
                                    {
                                        // A CHOOSE cell holding DBNull makes Convert.ToBoolean
                                        // throw InvalidCastException. That ends the loop in the
                                        // catch and no print form opens.
                                        if (Convert.ToBoolean(row[GARRERIAFieldCollection.CHOOSE]))
                                        {
                                            // Each chosen row appends Comma, its trimmed ID, then
                                            // SeparateStrings. With two chosen employees A and B
                                            // the string is Comma, A, SeparateStrings, Comma, B,
                                            // SeparateStrings, and the type string follows the
                                            // same pattern with the same row order.
                                            employee_Id = string.Concat(employee_Id, GARRERIASeparateCharConstant.Comma, row[GARRERIAFieldCollection.EMPLOYEE_ID].ToString().Trim(), GARRERIAConstant.SeparateStrings);
                                            employee_TypeId = string.Concat(employee_TypeId, GARRERIASeparateCharConstant.Comma, row[GARRERIAFieldCollection.EMPLOYEE_TYPE_ID].ToString().Trim(), GARRERIAConstant.SeparateStrings);
                                        }
                                    }
                                }
                                // If no row was checked, both strings are still empty and nothing
                                // is printed.
                                if (employee_Id.Trim().Length > 0)
                                {
                                    // Remove cuts only the final character of each string. Only a
                                    // one-character SeparateStrings is removed whole; a longer one
                                    // loses just its last character.
                                    employee_Id = employee_Id.Remove(employee_Id.Length - 1);
                                    employee_TypeId = employee_TypeId.Remove(employee_TypeId.Length - 1);
                                    // The monthly list print receives the data object, the period,
                                    // the type string and the two joined lists. The
                                    // single-employee arguments are left empty.
                                    DialogResult rs = new FrmPr_Employee_Salary_Print_NS(base.GARRERIAMain, mData, reportOptionTwo, reportPeriodDate, reportOptionOne, employee_Id, string.Empty, string.Empty, string.Empty, employee_TypeId).ShowDialog();
                                }
                            }
                            else if (conditionFilter.GetEmployee)
                            {
                                // The three cells are read before FocusedRowHandle is checked. A
                                // null cell value makes ToString throw into the catch, so the
                                // handle check below only decides whether the form opens.
                                string id = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAFieldCollection.EMPLOYEE_ID).ToString().Trim();
                                string name = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAFieldCollection.EMPLOYEE_NAME).ToString().Trim();
                                // The relation date is passed on as text produced by ToString on
                                // the cell value, so its format follows the current culture.
                                string date = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAFieldCollection.DEPEND_RELATION_DATE).ToString().Trim();
                                // A negative handle, which is not a data row, opens nothing. An
                                // empty employee ID also opens nothing.
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    if (id.Length > 0)
                                    {
                                        DialogResult rs = new FrmPr_Employee_Salary_Print_NS(base.GARRERIAMain, mData, reportOptionTwo, reportPeriodDate, reportOptionOne, string.Empty, id, name, date, string.Empty).ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // With neither list nor single-employee mode chosen, every filter
                                // argument is empty.
                                DialogResult rs = new FrmPr_Employee_Salary_Print_NS(base.GARRERIAMain, mData, reportOptionTwo, reportPeriodDate, reportOptionOne, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty).ShowDialog();
                            }
                        }
                        else
                        {
                            if (conditionFilter.GetList_Em)
                            {
                                // The yearly list print filters by the focused department, not by
                                // the CHOOSE boxes. With no department focused, mDepartmentId is
                                // empty and nothing opens.
                                if (mDepartmentId.Length > 0)
                                {
                                    DialogResult rs = new FrmPr_Employee_Salary_Year_Print(base.GARRERIAMain, reportOptionTwo, reportPeriodDate, mDepartmentId, string.Empty, string.Empty, string.Empty).ShowDialog();
                                }
                            }
                            else if (conditionFilter.GetEmployee)
                            {
                                // Same order as in the monthly branch: the cells are read first,
                                // then the handle and ID decide whether the yearly form opens for
                                // one employee.
                                string id = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAFieldCollection.EMPLOYEE_ID).ToString().Trim();
                                string name = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAFieldCollection.EMPLOYEE_NAME).ToString().Trim();
                                string date = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAFieldCollection.DEPEND_RELATION_DATE).ToString().Trim();
                                if (grid.ViewGrid.FocusedRowHandle >= 0)
                                {
                                    if (id.Length > 0)
                                    {
                                        DialogResult rs = new FrmPr_Employee_Salary_Year_Print(base.GARRERIAMain, reportOptionTwo, reportPeriodDate, string.Empty, id, name, date).ShowDialog();
                                    }
                                }
                            }
                            else
                            {
                                // Yearly print for the whole period with every filter empty.
                                // Unlike the monthly form, it does not receive mData or the type
                                // string.
                                DialogResult rs = new FrmPr_Employee_Salary_Year_Print(base.GARRERIAMain, reportOptionTwo, reportPeriodDate, string.Empty, string.Empty, string.Empty, string.Empty).ShowDialog();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog, the row scan or the print forms go to ExceptionManager
                // instead of a message box.
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Records the department of the newly focused tree node for the yearly list print and
        /// resizes the grid's row indicator.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                // Clearing first means that a failure in the base call or the lookup leaves
                // mDepartmentId empty rather than holding the previous department.
                mDepartmentId = string.Empty;
                base.FocusedNodeChanged(node);
                // Reads the DEPARTMENT_ID column, which the constructor set as RelTreeListIdField,
                // from the node's data row and stores it as text.
                mDepartmentId = ((DataRowView)base.TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // The indicator width is sized from the row count once the base handling has run.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Copies the chosen period's start and end into the date editors and the stored period.
        /// The list is not reloaded here; that happens only in btnCalculate_Click. Only
        /// GARRERIAException is caught, so other errors propagate to the caller.
        /// </summary>
        void cbbDate_ComboChange(object sender, Base.Controls.ComboChangedEventArgs args)
        {
            // Wired in the designer to cbbReportPeriod.ComboChange. The cbbDate combo has no
            // handler attached.
            try
            {
                // If SelectedItem is null, the cast gives null and reading DayStart throws
                // NullReferenceException. The catch below does not handle that exception.
                GARRERIA.Base.Systems.ReportPeriod period = (GARRERIA.Base.Systems.ReportPeriod)cbbReportPeriod.ComboBox.SelectedItem;
                date_Start.DateTime.EditValue = period.DayStart;
                date_End.DateTime.EditValue = period.DayEnd;
                // These stored values, not the editors, are what btnSearch_Click passes to the
                // print forms. btnCalculate_Click reads the editors again.
                reportOptionTwo = period.DayStart;
                reportPeriodDate = period.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region Private Function
        /// <summary>
        /// Fills cbbReportPeriod with the report periods and preselects one by the month of
        /// thPreselect, which the constructor passes as reportPeriodDate.
        /// </summary>
        void LoadAllMonthInYear(DateTime thSelected, DateTime thPreselect)
        {
            ArrayList arrayList = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, false);
            // The combo items are the ReportPeriod objects from the list, so the loop below and
            // cbbDate_ComboChange can cast them back.
            cbbReportPeriod.Set(arrayList);

            // Scans items in list order and stops at the first match. If nothing matches, this
            // method sets no selection.
            for (int i = 0; i < cbbReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                // Only the month of each period's DayEnd is compared, not the year. For example, a
                // thPreselect in month 3 selects the first period ending in month 3, even if the
                // list holds periods from several years.
                if (((ReportPeriod)cbbReportPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == thPreselect.Month)
                {
                    cbbReportPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }
        #endregion
        #endregion
    }
}
