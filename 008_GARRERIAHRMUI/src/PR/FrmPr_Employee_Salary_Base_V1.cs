/*
 * Shows employees' base-salary rows for one type code as an organisation/employee tree beside a
 * grid, without editing in place. Each full constructor checks the user's salary security row
 * first, then builds the tree, loads the data view, sets up the grid columns and applies the saved
 * layout. LoadData creates the view object once and on later calls pushes the type code,
 * effective-date cutoff and flag into that same object and reloads it. Grid columns come from
 * fixed fields plus one column per row of the salary column config table. LayoutGrid then applies
 * saved layouts and hides the columns listed in the security row. The buttons and a grid
 * double-click open dialogs, and the form reloads when a dialog returns OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareUI.Common;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Base_V1 : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the view held in DataObject. It stays null until the first LoadData
        /// call creates the view, and BindGrid, LayoutGrid and later LoadData calls all use it.
        /// </summary>
        private Pr_Employee_Salary_Base_View_V1 m_Pr_Employee_Salary_Base_View;
        /// <summary>
        /// Security row set by _PermissionView before the controls exist. LayoutGrid reads its
        /// hidden-column list and status flag from it, so it must be set before the grid is laid
        /// out.
        /// </summary>
        private DataRow m_Sec_Row;
        /// <summary>
        /// BindGrid sets this flag and _Is_Add when the salary column config contains "COST_ROOT"
        /// and "COST_ADJUST". Only when both are found are the extra lookup tables loaded and their
        /// columns set up. Nothing here resets either flag.
        /// </summary>
        private bool _Is_Edit = false;
        private bool _Is_Add = false;
        /// <summary>
        /// Sent to the view on every reload and passed to each dialog this form opens, so those
        /// dialogs get the same setting.
        /// </summary>
        private bool _is_ns;
        #region Properties
        private string key = string.Empty;
        private string key_row = string.Empty;
        private string key_Parent = string.Empty;
        private string field_detail = string.Empty;
        /// <summary>
        /// Passed with Name to the grid layout manager when LayoutGrid resolves each column's order
        /// and saved layout.
        /// </summary>
        private string key_grid_active = string.Empty;
        private string key_detail = string.Empty;
        /// <summary>
        /// Type code given to the second constructor. It is appended to Name, drives the security
        /// check, is sent to the view as TypeData on reload and is passed to every dialog.
        /// </summary>
        private string reportOptionOne = string.Empty;
        /// <summary>
        /// Effective-date cutoff sent to the view on reload. It starts at today and only Refresh
        /// changes it, taking the value from the date picker.
        /// </summary>
        private DateTime _Max_Eff_Date = DateTime.Today;
        #endregion
        /// <summary>
        /// Builds the controls only. It does no permission check, data load or binding.
        /// </summary>
        public FrmPr_Employee_Salary_Base_V1()
        {

            InitializeComponent();
        }

        /// <summary>
        /// The order matters. Security comes first, then the controls, the tree, the data and the
        /// grid, and the layout comes last, because each step reads state set up by the one before
        /// it.
        /// </summary>
        public FrmPr_Employee_Salary_Base_V1(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            key_row = string.Empty;
            key = string.Empty;
            key_Parent = string.Empty;
            key_grid_active = string.Empty;
            reportOptionOne = string.Empty;
            field_detail = string.Empty;
            key_detail = string.Empty;
            _Max_Eff_Date = DateTime.Today;

            // _PermissionView throws GARRERIAException when the user has no security row, which
            // stops construction. In this constructor reportOptionOne is still empty when the
            // check runs.
            if (!_PermissionView())
            {
                DialogResult = DialogResult.Cancel;
            }
            InitializeComponent();

            // The picker starts at today, the same value as _Max_Eff_Date, so pressing Refresh
            // without changing the date reloads with the same cutoff.
            dted_Date.DateTime.EditValue = DateTime.Today;
            // The base form relates tree nodes to grid rows through these field names.
            // FocusedNodeChanged reads the id and parent fields back from the focused node's
            // record.
            this.RelTreeListIdField = Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_ID;
            this.RelGridIdField = Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_ID;
            this.ParentRelGridIdField = Pr_Employee_Salary_Base_View_V1.FIELD_SALARY_PARENT_ID;
            this.ShowContextMenu = false;
            this.ShowTreeList = true;


            BindTreeList();

            this.ShowTextFooter = false;
            
            #region "Grid View Configuration"
            ConfigGrid();
            ConfigTreeList();
            #endregion 
            // An empty tree is skipped here, because Nodes[0] would throw.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            LoadData();
            BindGrid();
            LoadLayout();
            SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            WindowState = FormWindowState.Maximized;

        }

        /// <summary>
        /// Same sequence as the other constructor, but it stores the type code and flag first,
        /// because _PermissionView reads reportOptionOne.
        /// </summary>
        public FrmPr_Employee_Salary_Base_V1(GARRERIAMain ftsmain, string typeData, Boolean is_ns = false)
            : base(ftsmain)
        {

            key_row = string.Empty;
            key = string.Empty;
            key_Parent = string.Empty;
            key_grid_active = string.Empty;
            reportOptionOne = string.Empty;
            field_detail = string.Empty;
            key_detail = string.Empty;
            _Max_Eff_Date = DateTime.Today;

            reportOptionOne = typeData;
            _is_ns = is_ns;
            if (!_PermissionView())
            {
                DialogResult = DialogResult.Cancel;
            }
            InitializeComponent();

            dted_Date.DateTime.EditValue = DateTime.Today;
            // Appending the type code gives each type its own saved layout, since LayoutGrid
            // passes Name to the grid manager. For example, type "A" turns the designer's
            // "FrmPr_Employee_Salary_V1" into "FrmPr_Employee_Salary_V1A".
            this.Name = this.Name + reportOptionOne;
            this.RelTreeListIdField = Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_ID;
            this.RelGridIdField = Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_ID;
            this.ParentRelGridIdField = Pr_Employee_Salary_Base_View_V1.FIELD_SALARY_PARENT_ID;
            this.ShowTreeList = true;


            BindTreeList();

            this.ShowTextFooter = false;
            
            #region "Grid View Configuration"
            ConfigGrid();
            ConfigTreeList();
            #endregion 
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            // LoadData runs before BindGrid, and BindGrid reads m_Pr_Employee_Salary_Base_View,
            // which is only assigned on the first LoadData call. Both constructors bind the grid
            // after that call.
            LoadData();
            BindGrid();
            LoadLayout();
            SetControls();
            groupBox.BringToFront();
            groupGrid.BringToFront();
            WindowState = FormWindowState.Maximized;
            ShowContextMenu = false;
        }
        #region Methods
        /// <summary>
        /// The first call only creates the view and caches the typed reference; it pushes no
        /// filters. Each later call reuses that same object, sets its type code, cutoff date and
        /// flag, and then calls its LoadData.
        /// </summary>
        public override void LoadData()
        {
            if ((object)DataObject == null)
            {
                DataObject = new Pr_Employee_Salary_Base_View_V1(GARRERIAMain, false);
                m_Pr_Employee_Salary_Base_View = (Pr_Employee_Salary_Base_View_V1)DataObject;
            }
            else
            {
                DateTime _date = _Max_Eff_Date;
                m_Pr_Employee_Salary_Base_View.TypeData = reportOptionOne;
                m_Pr_Employee_Salary_Base_View.Max_Eff_date = _date;
                m_Pr_Employee_Salary_Base_View.IS_NS = _is_ns;
                m_Pr_Employee_Salary_Base_View.LoadData();
            }
        }
        /// <summary>
        /// Left empty, so the base form's record update does nothing here. Changes are made in the
        /// dialogs this form opens, and the form reloads afterwards.
        /// </summary>
        public override void UpdateRecord()
        {

        }
        /// <summary>
        /// Builds the tree from the employee table, using employee id as the node key and
        /// organisation parent id as the parent link. The parent-id column is passed false, unlike
        /// the id and name columns.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[EmployeeView.TABLE_NAME],
                Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_ID, Pr_Employee_Salary_Base_View_V1.FIELD_ORGANIZATION_PARENT_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_ID), true);
            
            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_ORGANIZATION_PARENT_ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_NAME), true);
            treeList.BindData();
        }
        // Nếu có thêm cột lương mới thì lấy cột lương đó lên và hiển thị luôn
        public void BindGrid()
        {
            // The grid is built on the view's own DataSet and table. Every following column call
            // takes its field metadata from GetFieldInfo.
            grid.CreateGrid(m_Pr_Employee_Salary_Base_View.DataSet, m_Pr_Employee_Salary_Base_View.DataTable, m_Pr_Employee_Salary_Base_View.TableName);
            #region "Grid View Configuration"
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.STRING_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_CODE), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.STRING_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_POSITION_CODE), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_ORGANIZATION_TREE_CODE), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CHANGE_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_SALARY_TYPE_CODE), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_PERIOD), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_TIMEKEEPING_TYPE_CODE), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CONTRACT_TYPE_CODE), true, false);
            // A combo column stores the id but shows text from a reference table in the same
            // DataSet. For example, a row's timekeeping type id is displayed as the
            // STRING_TIMEKEEPING_TYPE_NAME of the matching TimeKeeping_TypeView row.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_TIMEKEEPING_TYPE_ID),
                    DataObject.DataSet.Tables[TimeKeeping_TypeView.TABLE_NAME],
                    Pr_Employee_Salary_Base_View_V1.STRING_TIMEKEEPING_TYPE_NAME, Pr_Employee_Salary_Base_View_V1.FIELD_TIMEKEEPING_TYPE_ID,
                    ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_COMPANY_ID),
                    DataObject.DataSet.Tables[Hr_CompanyView.TABLE_NAME],
                    Pr_Employee_Salary_Base_View_V1.STRING_COMPANY_CODE, Pr_Employee_Salary_Base_View_V1.FIELD_COMPANY_ID,
                    ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_STATUS_ID),
                    DataObject.DataSet.Tables[Hr_Employee_StatusView.TABLE_NAME],
                    Pr_Employee_Salary_Base_View_V1.STRING_EMPLOYEE_STATUS_CODE, Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_STATUS_ID,
                    ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_TYPE_ID),
                    DataObject.DataSet.Tables[Hr_Employee_TypeView.TABLE_NAME],
                    Pr_Employee_Salary_Base_View_V1.STRING_EMPLOYEE_TYPE_CODE, Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_TYPE_ID,
                    ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CONTRACT_TYPE_ID),
                    DataObject.DataSet.Tables[Hr_Contract_TypeView.TABLE_NAME],
                    Pr_Employee_Salary_Base_View_V1.STRING_CONTRACT_TYPE_CODE, Pr_Employee_Salary_Base_View_V1.FIELD_CONTRACT_TYPE_ID,
                    ComboComType.NameOnly, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_DATE_OF_BIRTH), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CHECKIN_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CHECKOUT_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_START_WORKING_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_LAST_SALARY_CHANGE_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CONTRACT_END_DATE), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_TYPE_DATA), "");

            DataRow dr = null;
            int precess = 4;
            // Each row of the salary column config adds a number column for its column name. The
            // employee status name and type name entries are the exception: they become check
            // columns and skip the rest of the loop.
            foreach (DataRow drw in DataObject.DataSet.Tables[Pr_Salary_Column_ConfigView.TABLE_NAME].Rows)
            {
                if ((drw[Pr_Salary_Column_ConfigView.FIELD_COLUMN_NAME].ToString() == Pr_Employee_Salary_FormatView.FIELD_EMPLOYEE_STATUS_NAME)
                    || (drw[Pr_Salary_Column_ConfigView.FIELD_COLUMN_NAME].ToString() == Pr_Employee_Salary_FormatView.FIELD_EMPLOYEE_TYPE_NAME))
                {
                    grid.SetCheckColumn(DataObject.GetFieldInfo(drw[Pr_Salary_Column_ConfigView.FIELD_COLUMN_NAME].ToString()));
                    continue;
                }
                // Looks up the config row by its key using this row's column name and takes
                // FIELD_PROCESS as the number column's second argument. For example, a matching
                // row with 2 gives SetNumberColumn(..., 2), and no match keeps 4.
                dr = DataObject.DataSet.Tables[Pr_Salary_Column_ConfigView.TABLE_NAME].Rows.Find(new object[] { drw[Pr_Salary_Column_ConfigView.FIELD_COLUMN_NAME].ToString() });
                // Reset on each pass so that a value from the previous row does not carry over
                // when Find returns null.
                precess = 4;
                if (dr != null)
                {
                    precess = Convert.ToInt32(dr[Pr_Salary_Column_ConfigView.FIELD_PROCESS]);
                }
                grid.SetNumberColumn(DataObject.GetFieldInfo(drw[Pr_Salary_Column_ConfigView.FIELD_COLUMN_NAME].ToString()), precess);
                if (drw[Pr_Salary_Column_ConfigView.FIELD_COLUMN_NAME].ToString() == "COST_ROOT")
                {
                    _Is_Edit = true;
                }
                if (drw[Pr_Salary_Column_ConfigView.FIELD_COLUMN_NAME].ToString() == "COST_ADJUST")
                {
                    _Is_Add = true;
                }
            }
            // LoadOtherDm must run first, because the combo column set up next reads
            // Pr_Salary_Column_ConfigView_Sec from the view's DataSet.
            if ((_Is_Edit) && (_Is_Add))
            {
                m_Pr_Employee_Salary_Base_View.LoadOtherDm(Pr_Salary_Column_ConfigView_Sec.TABLE_NAME);
                m_Pr_Employee_Salary_Base_View.LoadOtherDm(Pr_Salary_Column_Master.TABLE_NAME);
                grid.SetComboMultiColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo("EDIT_NAME_REPAIR"), m_Pr_Employee_Salary_Base_View.DataSet.Tables[Pr_Salary_Column_ConfigView_Sec.TABLE_NAME],
                    Pr_Salary_Column_ConfigView_Sec.FIELD_COLUMN_TABLE_NAME, "EDIT_NAME_REPAIR",
                    ComboComType.NameOnly, false);
                grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_ConfigView_Sec.FIELD_COLUMN_TABLE_NAME), true, false);

                grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_CODE), true, false);
                grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_VALUE), true, false);
                grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_NOTE), true, false);
                grid.SetLookupTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_COL_TYPE));
            }
            // The audit, master and company columns are set up whether or not the extra salary
            // tables were loaded.
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CREATED_USER), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_CREATED_DATE), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_UPDATED_DATE), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_UPDATED_USER), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_DESCRIPTION), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_RELATION_OBJ_ID), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_LEVEL), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_ORDER_DETAIL), true, false);
            grid.SetTextColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_ORDER_SELECT), true, false);
            grid.SetDateColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_FROM_DATE), "", "");
            grid.SetDateColumn(m_Pr_Employee_Salary_Base_View.GetFieldInfo(Pr_Salary_Column_Master_Sec.FIELD_TO_DATE), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_COMPANY_CODE), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_ORGANIZATION_PARENT_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Base_View_V1.FIELD_NAME), true, false);
            // Binds only after every column is configured.
            grid.BindData();
            // A double-click on a row opens the per-employee edit list; see grd_DoubleClick.
            grid.DoubleClick += new EventHandler(grd_DoubleClick);
            #endregion
        }
        /// <summary>
        /// Hides every toolbar command that adds, edits, copies, deletes, imports or undoes,
        /// because changes go through this form's buttons and dialogs.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.EditVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.PreviousVisible = BarItemVisibility.Never;
            ToolBar.ImportExcelVisible = BarItemVisibility.Never;
            ToolBar.UndoVisible = BarItemVisibility.Never;
            #region Load After Layout Grid

            // If the status column is visible, its auto-filter is preset to the default status.
            // For example, default code D gives the filter text "<code field> = 'D'", so the list
            // opens showing only that status.
            if (grid.ViewGrid.Columns[Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_STATUS_ID].Visible)
            {
                grid.ViewGrid.Columns[Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_STATUS_ID].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter,
                    Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain),
                string.Concat(Hr_Employee_StatusView.FIELD_CODE + " = '", Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain), "'"));
            }
            // Summaries are recomputed so that footer totals match the filtered rows.
            grid.ViewGrid.UpdateSummary();
            #endregion
        }
        /// <summary>
        /// Applies the base layout, then the security row, then the saved per-column layout. Last
        /// of all it resets the status filter, so the default-status filter is in place after the
        /// saved layout is applied.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Column names hidden for this user. Any column whose Name matches through
            // Functions.InList is hidden at the end of the per-column loop.
            string NOT_VISIBLE_COL = m_Sec_Row[Pr_Employee_Salary_Base_Sec_Column_Setup.COLUMN_NAME].ToString();

            // A false status in the security row disables the add and list buttons, grid editing
            // and the toolbar config command.
            if (!Convert.ToBoolean(m_Sec_Row[Pr_Employee_Salary_Base_Sec_Column_Setup.FIELD_STATUS]))
            {
                btnAdd.Enabled = false;
                btnEditList.Enabled = false;
                grid.ViewGrid.OptionsBehavior.Editable = false;
                ToolBar.ConfigVisible = BarItemVisibility.Never;
            }
            grid.ViewGrid.OptionsBehavior.Editable = false;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            grid.ViewGrid.ColumnPanelRowHeight = 50;
            // The first pass sets each column's order from the layout manager, passing the
            // column's absolute index as the last argument. The second pass then applies the full
            // saved layout.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(Name, key_grid_active, col.FieldName, col.AbsoluteIndex);
            }
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo fieldLayout = GARRERIAMain.GridManager.GetColumnLayout(Name, key_grid_active, col.FieldName);
                col.VisibleIndex = fieldLayout.VisibleIndex;
                col.Width = fieldLayout.Width;
                col.OptionsColumn.AllowEdit = fieldLayout.Enabled;
                col.OptionsFilter.AllowFilter = fieldLayout.Filtered;
                // Columns whose names start with the timekeeping classification prefix, plus the
                // status-name and type-name columns, take their captions from the salary column
                // config, get the field name as a tooltip and are made visible. All other columns
                // use the saved display name.
                if (col.FieldName.StartsWith(TimeKeeping_ClassificationView.COLUMN_NAME) || col.FieldName.Equals(Pr_Employee_Salary_FormatView.FIELD_EMPLOYEE_STATUS_NAME) || col.FieldName.Equals(Pr_Employee_Salary_FormatView.FIELD_EMPLOYEE_TYPE_NAME))
                {
                    col.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(m_Pr_Employee_Salary_Base_View.DataSet.Tables[Pr_Salary_Column_ConfigView.TABLE_NAME], col.FieldName);
                    col.ToolTip = col.FieldName;
                    col.Visible = true;

                }
                else
                {
                    col.Caption = fieldLayout.DisplayName;
                }
                col.Fixed = fieldLayout.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (fieldLayout.IsSum)
                {
                    grid.SetSummary(col, fieldLayout.SumType);
                }
                // Columns marked as required in the layout get the system Info colour as their
                // cell background.
                if ((col as IRequire) != null)
                {
                    (col as IRequire).Require = fieldLayout.Require;
                    if ((col as IRequire).Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
                // This check runs last in the loop, so it can hide even the salary columns that
                // were made visible above.
                if (Functions.InList(col.Name, NOT_VISIBLE_COL))
                {
                    col.Visible = false;
                }
            }
            // Switches the grid font for Japanese and Lao so their scripts display.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("MS UI Gothic");
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Noto Sans Lao UI");
            }
            // Applied whether or not the column is visible, unlike the filter set in LoadLayout.
            string status_default = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            grid.ViewGrid.Columns[Pr_Employee_Salary_Base_View_V1.FIELD_EMPLOYEE_STATUS_ID].FilterInfo = new ColumnFilterInfo(string.Concat(Hr_Employee_StatusView.FIELD_CODE + " = '",
                status_default, "'"), string.Empty, status_default, ColumnFilterType.AutoFilter);
        }
        #endregion
        #region "Set Controls"
        /// <summary>
        /// Left empty, so no control state changes after loading.
        /// </summary>
        public override void SetControls()
        {
        }

        /// <summary>
        /// Lấy thông tin phân quyền
        /// </summary>
        private bool _PermissionView()
        {
            // Finds the user's security row for the current type code. A null row throws
            // GARRERIAException with the no-rights message keys, so the method either returns true
            // or throws, and the row is kept for LayoutGrid.
            m_Sec_Row = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, reportOptionOne);
            if (m_Sec_Row == null)
            {
                throw new GARRERIAException("ERROR_DN_NOT_RIGHTS", new object[] { "COST_NOT_RIGHTS", "COST_NOT_RIGHTS" });
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Clears both keys before reading them, so a failure leaves them empty rather than holding
        /// the previous node's values. Only GARRERIAException is caught here; any other exception
        /// propagates.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                key_row = "";
                key_Parent = "";
                base.FocusedNodeChanged(node);
                // Reads the employee id and parent id from the focused node's data row, using the
                // field names set in the constructor.
                key_row = ((DataRowView)TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                key_Parent = ((DataRowView)TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the current grid row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Draws header captions vertically. It blanks the caption so the painter draws only the
        /// background, then draws the text with vertical flags in the original caption rectangle.
        /// Handled stops the default drawing, and the 50-pixel row height leaves room for the text.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if ((object)e.Column != null)
                {
                    grid.ViewGrid.ColumnPanelRowHeight = 50;
                    Rectangle originalBounds = e.Info.CaptionRect;
                    e.Info.Caption = "";
                    e.Painter.DrawObject(e.Info);
                    // The Graphics state is saved and restored so the drawing settings do not
                    // carry over to other headers.
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                    format.Trimming = System.Drawing.StringTrimming.Character;
                    format.FormatFlags = format.FormatFlags | System.Drawing.StringFormatFlags.DirectionVertical | System.Drawing.StringFormatFlags.DirectionRightToLeft;
                    e.Graphics.DrawString(e.Column.Caption,
                        e.Appearance.Font,
                        e.Appearance.GetForeBrush(e.Cache),
                        Rectangle.Inflate(originalBounds, 0, 0),
                        format);
                    e.Graphics.Restore(state);
                    e.Handled = true;
                }

            }
            catch { }
        }
        /// <summary>
        /// Writes the edited value into the focused cell and ends the current edit on both the
        /// binding and the data object. Date editors that carry a Tag also take an earlier write
        /// and the period recalculation.
        /// </summary>
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit editor = gridview.ActiveEditor;
                if ((gridview.ActiveEditor as LookUpEdit) == null)
                {
                    if ((gridview.ActiveEditor as DateEdit) != null && editor != null)
                    {
                        if (editor.Tag != null)
                        {
                            if (gridview.FocusedColumn != null)
                            {
                                // A negative row handle means a new-item or group row, so the
                                // date-specific write is skipped.
                                if (gridview.FocusedRowHandle >= 0)
                                {
                                    DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                                    int rows_focused = gridview.FocusedRowHandle;
                                    grid.SetValue(rows_focused, col.FieldName, e.Value);
                                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                                    DataObject.EndEdit();
                                    #region Tính lại ngày kết thúc công việc
                                    // For the period column, adds the row's number of months to
                                    // the period and writes the result back. For example, a period
                                    // in month M with 3 months becomes month M+3.
                                    if (col.FieldName.ToUpper() == Pr_Employee_Salary_Base_View_V1.FIELD_PERIOD)
                                    {
                                        int number = Convert.ToInt32(grid.GetValue(rows_focused, Pr_ProjectView.FIELD_NUMBER_MONTHS));
                                        DateTime Start_Date = Convert.ToDateTime(grid.GetValue(rows_focused, Pr_Employee_Salary_Base_View_V1.FIELD_PERIOD));

                                        DateTime End_Date = Start_Date.AddMonths(number);
                                        grid.SetValue(rows_focused, Pr_Employee_Salary_Base_View_V1.FIELD_PERIOD, End_Date);
                                    }
                                    #endregion
                                }
                            }
                        }
                    }

                }
                // This write runs for every editor type, lookup editors included.
                DevExpress.XtraGrid.Columns.GridColumn col_Focus = gridview.FocusedColumn;
                int row_Focus = gridview.FocusedRowHandle;
                grid.SetValue(row_Focus, col_Focus.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                DataObject.EndEdit();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Opens the per-employee edit list for the focused row. The dialog title is extended with
        /// "code-id" while it is shown and restored afterwards, the form reloads on OK, and the
        /// focused row handle is put back after the reload.
        /// </summary>
        private void grd_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // If the focused row has no value here, ToString throws, and the general catch
                // below shows that as an error message.
                string employee_code = grid.ViewGrid.GetFocusedRowCellValue(Hr_EmployeeView.FIELD_CODE).ToString();
                string Field_Name = grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Base_View.FIELD_ID).ToString();
                int _row_focus = grid.ViewGrid.FocusedRowHandle;
                FrmPr_Employee_Salary_Base_EditList_V1 frm_EditList = new FrmPr_Employee_Salary_Base_EditList_V1(GARRERIAMain, false, reportOptionOne, employee_code, true, _is_ns);
                string _Text = frm_EditList.Text;
                frm_EditList.Text = string.Concat(_Text, " ", employee_code, "-", Field_Name);
                if (frm_EditList.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
                frm_EditList.Text = _Text;
                grid.ViewGrid.FocusedRowHandle = _row_focus;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Both overrides resolve dictionary form types by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Click handler for the add button, as wired in the designer. When a type code is set, it
        /// first gets a filter from that timekeeping type; with no type code the filter stays
        /// empty. The form reloads on OK, and unlike the other handlers this one has no try/catch.
        /// </summary>
        private void bbtnImportWork_Click(object sender, EventArgs e)
        {
            string maphieu = string.Empty;
            string timekeepingtypeid = string.Empty;
            string timekeepingcode = string.Empty;
            if (reportOptionOne != string.Empty)
            {
                maphieu = Pr_Timekeeping_Type.Get_Filter_From_TimeKeeping_Type(GARRERIAMain, reportOptionOne, out timekeepingtypeid, out timekeepingcode);
            }
            FrmPr_Employee_Salary_Base_Edit_V1 frm = new FrmPr_Employee_Salary_Base_Edit_V1(GARRERIAMain, true, reportOptionOne, maphieu, _is_ns);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                LoadData();
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        /// <summary>
        /// Opens the list for all employees by passing an empty employee code and adding an "all"
        /// suffix to the title. It uses FrmPr_Employee_Salary_Base_EditList, not the V1 form used
        /// on double-click.
        /// </summary>
        private void btnEditList_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPr_Employee_Salary_Base_EditList frm = new FrmPr_Employee_Salary_Base_EditList(GARRERIAMain, false, reportOptionOne, field_Employee_Code: "", Is_Edit: true, IS_NS: _is_ns);
                string _Text = frm.Text;
                frm.Text = _Text + " - Tất cả";
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
                frm.Text = _Text;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the employee mapping dialog for the focused row. The dialog result is not used and
        /// no reload follows.
        /// </summary>
        private void btnInfo_Click(object sender, EventArgs e)
        {
            try
            {
                string employee_code = grid.ViewGrid.GetFocusedRowCellValue(Hr_EmployeeView.FIELD_CODE).ToString();
                string Field_Name = grid.ViewGrid.GetFocusedRowCellValue(Pr_Employee_Salary_Base_View.FIELD_ID).ToString();
                FrmHr_Employee_Mapping form = new FrmHr_Employee_Mapping(GARRERIAMain, reportOptionOne, employee_code, Field_Name);
                DialogResult Result = form.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Takes the picker's date as the new cutoff and reloads. A null value converts to
        /// DateTime.MinValue. A value that is not a date throws before the assignment, so the
        /// previous cutoff is kept and the error is shown.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                _Max_Eff_Date = Convert.ToDateTime(dted_Date.DateTime.EditValue);
                LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
