/*
 * A WinForms grid screen lists and edits employee base-salary rows through a
 * Pr_Employee_Salary_Base business object. The constructor that takes a data type and employee ID
 * runs the steps in a fixed order: a section security check, designer setup, LoadData, BindGrid,
 * ConfigGrid, LoadLayout and SetControls. BindGrid builds one column per salary level and sets two
 * flags that later decide which money columns exist and which are locked. Lookup and validation
 * handlers fill the money columns from salary dictionaries and recompute the expiration date when
 * the effective date changes. An empty employee ID switches the screen to an all-employees view
 * that is grouped by employee and cannot add rows.
 */
namespace GARRERIA.HRMUI.PR
{
    using System;
    using GARRERIA.HRMBusiness.HR;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
    using System.Data;
    using System.Windows.Forms;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.ImportData;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.PR;

    public class FrmPr_Employee_Salary_Base_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed alias of the base DataObject property, assigned in LoadData, so salary-specific
        /// members such as UpdateDate_Expiration can be called without a cast.
        /// </summary>
        private GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base dataObject;
        /// <summary>
        /// An empty string means no single employee was given. LoadLayout and NewRecord then block
        /// adding rows, and LayoutGrid groups the grid by employee.
        /// </summary>
        private string Employee_ID = string.Empty;
        /// <summary>
        /// Data type code. It picks the security section row in CheckAuthorize, filters the data in
        /// LoadData and is appended to the import menu key in ImportExcel.
        /// </summary>
        private string TypeEmployee = string.Empty;
        /// <summary>
        /// Set by BindGrid when DM_LEVEL_SALARY contains the SAL_LEVEL_ID row. The money columns
        /// are configured only when this flag and show_money_group_sal are both true.
        /// </summary>
        bool show_money_salary = false;
        /// <summary>
        /// Set by BindGrid when DM_LEVEL_SALARY contains the SAL_LEVEL_GROUP_ID row.
        /// </summary>
        bool show_money_group_sal = false;
        bool _is_hr = false;
        /// <summary>
        /// Section security row for TypeEmployee. It stays null unless CheckAuthorize ran, which
        /// only the fullest constructor calls.
        /// </summary>
        System.Data.DataRow dt_Section_User = null;
        bool _is_ns = false;
        private System.ComponentModel.IContainer components = null;
        public FrmPr_Employee_Salary_Base_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the form and applies grid config and layout, but does not load data, bind the
        /// grid or check authorization.
        /// </summary>
        public FrmPr_Employee_Salary_Base_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            Employee_ID = string.Empty;
            TypeEmployee = string.Empty;
            InitializeComponent();
            this.ShowTextFooter = this.GARRERIAMain.SecurityManager.CheckSysConfig(ConfigCodeCollection.FOOTER_EMPLOYEE_SALARY_BASE) == 1;
            this.ConfigGrid();
            this.LoadLayout();
        }

        /// <summary>
        /// Like the single-argument constructor, but passes the dialog flag to the base and also
        /// calls SetControls.
        /// </summary>
        public FrmPr_Employee_Salary_Base_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool showdialog)
            : base(ftsmain, showdialog)
        {
            Employee_ID = string.Empty;
            TypeEmployee = string.Empty;
            InitializeComponent();
            this.ShowTextFooter = this.GARRERIAMain.SecurityManager.CheckSysConfig(ConfigCodeCollection.FOOTER_EMPLOYEE_SALARY_BASE) == 1;
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();
        }

        /// <summary>
        /// The security check runs before InitializeComponent, so a refused type never builds
        /// controls. CheckAuthorize throws on refusal, so the exception reaches the caller of this
        /// constructor.
        /// </summary>
        public FrmPr_Employee_Salary_Base_EditList(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool showdialog, string type_data, string _employee_id, bool _is_hr, bool is_ns = false)
            : base(ftsmain, showdialog)
        {
            // These are reset to empty and then overwritten with the arguments, so the arguments
            // are what LoadData sees.
            Employee_ID = string.Empty;
            TypeEmployee = string.Empty;
            Employee_ID = _employee_id;
            TypeEmployee = type_data;
            this._is_hr = _is_hr;
            this._is_ns = is_ns;
            if (!CheckAuthorize())
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
                return;
            }
            InitializeComponent();
            // InitializeComponent sets Name, so the suffix has to be added after it. Because
            // LayoutGrid keys saved column settings by Name, HR mode keeps a separate grid layout.
            if (_is_hr == true)
            {
                this.Name = this.Name + "_HR";
            }

            this.ShowTextFooter = this.GARRERIAMain.SecurityManager.CheckSysConfig(ConfigCodeCollection.FOOTER_EMPLOYEE_SALARY_BASE) == 1;
            // LoadData must come before BindGrid, because BindGrid reads the DataSet and
            // dictionary tables of the object it creates.
            this.LoadData();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();
        }
        /// <summary>
        /// On the first call this only creates the business object and caches the typed reference,
        /// without setting any filters. On later calls it pushes TypeEmployee, Employee_ID and
        /// _is_ns into the object and reloads, so a refresh honours the current filters.
        /// </summary>
        public override void LoadData()
        {
            if (this.dataObject == null)
            {
                this.DataObject = new GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base(GARRERIAMain, true);
                dataObject = (GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base)DataObject;
            }
            else
            {
                dataObject.TypeData = TypeEmployee;
                dataObject.Employee_id = Employee_ID;
                dataObject.IS_NS = _is_ns;
                dataObject.LoadData();
            }
        }

        public override void SetControls()
        {
        }
        /// <summary>
        /// Never returns false. A missing section row or a false VIEW flag throws a
        /// GARRERIAException naming TypeEmployee. The row kept in dt_Section_User is later read for
        /// DISPLAY_LEVEL.
        /// </summary>
        private bool CheckAuthorize()
        {
            dt_Section_User = GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(GARRERIAMain, TypeEmployee);
            if (dt_Section_User == null || (Convert.ToBoolean(dt_Section_User[FieldCollection.VIEW]) == false))
            {
                throw new GARRERIA.Base.Systems.GARRERIAException(this.ResourceManager.GetString(ECollectionViewMessageCode.VIEWDATA_ERROR),
                new object[]
                {this.ResourceManager.GetString(ECollectionDescriptionMessageCode.ERROR_SECURITY_CHECK),
                    this.ResourceManager.GetString(EDescriptionCollectMessageCode.TYPE_DATA),
                    TypeEmployee});
            }
            return true;
        }
        /// <summary>
        /// Declares the grid columns against DataObject and then binds them, so it needs LoadData
        /// to have run. It also sets show_money_salary and show_money_group_sal, which LoadLayout
        /// reads afterwards.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.EMPLOYEE_ID), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.EMPLOYEE_NAME), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.GROUP_ID), true, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(FieldCollection.GROUP_ID), this.DataObject.DataSet.Tables[TableCollection.DM_GROUP_EMPLOYEE], DmGroupEmployeeFieldCollection.GROUP_NAME, FieldCollection.GROUP_ID, ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(FieldCollection.POSITION_ID), this.DataObject.DataSet.Tables[TableCollection.DM_POSITION], DmPositionFieldCollection.POSITION_NAME, FieldCollection.POSITION_ID, ComboComType.NameOnly, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(FieldCollection.DATE_EFFECTIVE), FieldCollection.EMPTY, FieldCollection.EMPTY);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(FieldCollection.DATE_EXPIRATION), FieldCollection.EMPTY, FieldCollection.EMPTY);
            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(FieldCollection.TIME), DateTimeFormat.NDayMDayYYYY);


            DataRow dt_temp = null;
            int level = 0;
            // Each salary level row becomes a column named by its LEVEL_ID. Every level except the
            // two salary-value levels becomes a check box. SAL_LEVEL_ID and SAL_LEVEL_GROUP_ID
            // become number columns instead.
            foreach (DataRow dr in this.DataObject.DataSet.Tables[TableCollection.DM_LEVEL_SALARY].Rows)
            {
                if (
                    !(dr[FieldCollection.LEVEL_ID].ToString().Equals(DmLevelSalaryFieldCollection.SAL_LEVEL_ID)
                    || dr[FieldCollection.LEVEL_ID].ToString().Equals(DmLevelSalaryFieldCollection.SAL_LEVEL_GROUP_ID))
                    )
                {
                    grid.SetCheckColumn(this.DataObject.GetFieldInfo(dr[FieldCollection.LEVEL_ID].ToString()));
                }
                else
                {
                    // Find searches by primary key, so the table needs one set. The LEVEL value of
                    // the found row is passed to SetNumberColumn, and 0 is used if no row is
                    // found. For example, a found row with LEVEL 2 gives SetNumberColumn(…, 2).
                    DataRowCollection drc = this.DataObject.DataSet.Tables[TableCollection.DM_LEVEL_SALARY].Rows;
                    dt_temp = drc.Find(dr[FieldCollection.LEVEL_ID].ToString());
                    level = 0;
                    if (dt_temp != null)
                    {
                        level = Convert.ToInt32(dt_temp[FieldCollection.LEVEL]);
                    }
                    grid.SetNumberColumn(this.DataObject.GetFieldInfo(dr[FieldCollection.LEVEL_ID].ToString()), level);
                    if (dr[FieldCollection.LEVEL_ID].ToString().Equals(DmLevelSalaryFieldCollection.SAL_LEVEL_ID))
                    {
                        show_money_salary = true;
                    }
                    if (dr[FieldCollection.LEVEL_ID].ToString().Equals(DmLevelSalaryFieldCollection.SAL_LEVEL_GROUP_ID))
                    {
                        show_money_group_sal = true;
                    }
                }
            }
            // The extra dictionaries and money columns are set up only when both levels exist. If
            // the table holds SAL_LEVEL_ID without SAL_LEVEL_GROUP_ID, none of these columns are
            // configured, even though show_money_salary is true.
            if (show_money_salary && show_money_group_sal)
            {
                this.DataObject.LoadOtherDm(TableCollection.DM_EMP_SAL_LEVEL_VALUE);
                this.DataObject.LoadOtherDm(TableCollection.DM_EMP_SAL_GROUP_LEVEL_VALUE);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(FieldCollection.SAL_LEVEL_VALUE_ID), this.DataObject.DataSet.Tables[TableCollection.DM_EMP_SAL_LEVEL_VALUE], FieldCollection.LEVEL, FieldCollection.SAL_LEVEL_VALUE_ID, ComboComType.NameOnly, false);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY_REAL), true, false);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY_REAL_CNY), true, false);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY_REAL_USD), true, false);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY_REAL_VND), true, false);
                // The HRCommonKeyCollection.MONEY field gets a lookup text editor. Its lookups are
                // handled by the MONEY branch of GridTextBoxLookup.
                grid.SetLookupTextColumn(this.DataObject.GetFieldInfo(HRCommonKeyCollection.MONEY));
            }
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(FieldCollection.PAY_TYPE_VALUE_ID), this.DataObject.DataSet.Tables[TableCollection.DM_EMP_PAY_TYPE_VALUE], FieldCollection.PAY_TYPE_VALUE, FieldCollection.PAY_TYPE_VALUE_ID, ComboComType.NameOnly, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.SALARY_REGIME_ID), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.SAL_FACTOR_VALUE), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY_CNY), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY_USD), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.MONEY_VND), true, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.EVA_COEFFICIENT_ID), true, false);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(FieldCollection.DATE), FieldCollection.EMPTY, FieldCollection.EMPTY);
            grid.SetDateColumn(this.DataObject.GetFieldInfo(FieldCollection.EFFECTIVE_DATE), FieldCollection.EMPTY, FieldCollection.EMPTY);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(FieldCollection.NOTE), true, false);
            grid.BindData();
        }

        /// <summary>
        /// Sets up the toolbar and column editability after the base layout. It relies on the flags
        /// BindGrid set, so the extra locks apply only when BindGrid has run with both salary
        /// levels present. The catch clause rethrows the exception unchanged.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {

                base.LoadLayout(ftsmain);
                // With no employee there is no target for a new or copied row, so New and Copy are
                // hidden. NewRecord also refuses this case.
                if (Employee_ID.Equals(string.Empty))
                {
                    this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                    this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                }
                this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                this.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
                grid.ViewGrid.Columns[FieldCollection.EMPLOYEE_ID].OptionsColumn.AllowEdit = false;

                grid.ViewGrid.Columns[FieldCollection.DATE_EFFECTIVE].OptionsColumn.AllowEdit = false;
                grid.ViewGrid.Columns[FieldCollection.NOTE].OptionsColumn.AllowEdit = false;
                // Position and real-money columns become read-only only when BindGrid configured
                // them. In that mode their values come from lookups and validation, not from
                // typing.
                if (show_money_salary && show_money_group_sal)
                {
                    grid.ViewGrid.Columns[FieldCollection.POSITION_ID].OptionsColumn.AllowEdit = false;
                    grid.ViewGrid.Columns[FieldCollection.MONEY_REAL].OptionsColumn.AllowEdit = false;
                    grid.ViewGrid.Columns[FieldCollection.MONEY_REAL_CNY].OptionsColumn.AllowEdit = false;
                    grid.ViewGrid.Columns[FieldCollection.MONEY_REAL_USD].OptionsColumn.AllowEdit = false;
                    grid.ViewGrid.Columns[FieldCollection.MONEY_REAL_VND].OptionsColumn.AllowEdit = false;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Applies the per-form column settings stored under Name and PR_EMPLOYEE_SALARY_BASE. This
        /// reads dt_Section_User, which only the constructor with a type and employee fills;
        /// without it the DISPLAY_LEVEL list is taken as empty.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // DISPLAY_LEVEL is matched by InList against each salary-level column's Name. With an
            // empty list every LEVEL-prefixed column stays hidden.
            string Display_Sal_Value = dt_Section_User == null ? string.Empty : dt_Section_User[SecUserFieldCollection.DISPLAY_LEVEL].ToString();
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.GetGridColumnVisibleIndex(Name, TableCollection.PR_EMPLOYEE_SALARY_BASE, col.FieldName, col.AbsoluteIndex);
            }
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(Name, TableCollection.PR_EMPLOYEE_SALARY_BASE, col.FieldName);
                col.VisibleIndex = info.VisibleIndex;
                col.Width = info.Width;
                col.OptionsColumn.AllowEdit = info.Enabled;
                col.OptionsFilter.AllowFilter = info.Filtered;
                // Salary-level columns take their caption from the DM_LEVEL_SALARY configuration
                // instead of the saved display name. The tooltip shows the raw field name, and the
                // column is visible only if it appears in DISPLAY_LEVEL.
                if (col.FieldName.StartsWith(FieldCollection.LEVEL))
                {
                    col.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(DataObject.DataSet.Tables[TableCollection.DM_LEVEL_SALARY], col.FieldName);
                    col.ToolTip = col.FieldName;
                    col.Visible = false;
                    if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(col.Name, Display_Sal_Value))
                    {
                        col.Visible = true;
                    }
                }
                else
                {
                    col.Caption = info.DisplayName;
                }
                col.Fixed = info.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (info.IsSum)
                {
                    grid.SetSummary(col, info.SumType);
                }
                // Only columns implementing IRequire can carry the required flag. Required ones
                // get the system Info background so users can see which cells they must fill.
                IRequire iRequire = col as IRequire;
                if (iRequire != null)
                {
                    iRequire.Require = info.Require;
                    if (iRequire.Require)
                    {
                        (col.AppearanceCell).BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            if (GARRERIAMain.Language.Equals(Language.JP))
            {
                grid.SetFont("Times New Roman");
            }
            if (GARRERIAMain.Language.Equals(Language.LAOS))
            {
                grid.SetFont("Phetsarath OT");
            }

            // In the all-employees view the grid is grouped by EMPLOYEE_ID with every group
            // expanded. The EMPLOYEE_ID column must exist for this to work.
            if (Employee_ID.Equals(string.Empty))
            {
                grid.ViewGrid.Columns[FieldCollection.EMPLOYEE_ID].Group();
                grid.ViewGrid.ExpandAllGroups();
            }
        }
        /// <summary>
        /// Handles lookup requests from text cells. The field name is uppercased before it is
        /// compared with the constants. Only GARRERIAException is caught; other exceptions
        /// propagate to the caller.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                string ncol_Upper = ncol.FieldName.ToUpper();
                if (ncol_Upper.Equals(FieldCollection.SAL_LEVEL_VALUE_ID))
                {
                    // Loads the salary levels valid for the employee on row nrow. Single quotes in
                    // the employee ID are doubled so the value can sit inside a quoted SQL
                    // literal, so an ID of O'Ha becomes O''Ha.
                    DataTable ut = GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, this.DataObject.TableName, 
                        TableCollection.VW_DM_HR_GROUP_SALARY_LEVEL, 
                        GARRERIA.Base.CDictionary.GetValueDic(DictionaryCollection.EMPLOYEE_ID, grid.GetValue(nrow, FieldCollection.EMPLOYEE_ID)?.ToString()?.Replace("'", "''"), "1=1"));
                    // The two arrays pair lookup fields with grid fields. The chosen level
                    // supplies LEVEL, and its SAL_LEVEL_VALUE_ID is written back into the row.
                    this.ProcessLookupColumn(gr, textbox, this.DataObject.TableName, FieldCollection.LEVEL, nrow, ncol,
                        new string[] { FieldCollection.LEVEL, "" },
                        new string[] { FieldCollection.SAL_LEVEL_VALUE_ID, "" }
                    );
                }
                else if (ncol_Upper.Equals(HRCommonKeyCollection.MONEY))
                {
                    // The group and effective date come from the focused row rather than nrow.
                    // GetList_Salary_Point returns an empty string when no salary point fits that
                    // group and date.
                    string GROUP_ID = ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue(FieldCollection.GROUP_ID).ToString();
                    DateTime DATE_EFFECTIVE = Convert.ToDateTime(((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetFocusedRowCellValue(FieldCollection.DATE_EFFECTIVE));
                    string sql = string.Empty;
                    sql = Dm_Hr_Group_Salary.GetList_Salary_Point(GARRERIAMain, GROUP_ID, DATE_EFFECTIVE);
                    if (!string.Empty.Equals(sql))
                    {
                        // The lookup is limited to DM_EMP_SAL_GROUP_LEVEL_VALUE rows whose
                        // SAL_GROUP_LEVEL_VALUE_ID is in the returned list. The chosen entry
                        // copies MONEY and the CNY, USD and VND amounts into the row.
                        this.ProcessLookupColumn(gr, textbox, TableCollection.DM_EMP_SAL_GROUP_LEVEL_VALUE, GARRERIA.Base.CDictionary.CreateInDic(FieldCollection.SAL_GROUP_LEVEL_VALUE_ID, sql), nrow, ncol,
                            new string[] { FieldCollection.MONEY, "", FieldCollection.MONEY_CNY, "", FieldCollection.MONEY_USD, "", FieldCollection.MONEY_VND, "" },
                            new string[] { FieldCollection.MONEY, "", FieldCollection.MONEY_CNY, FieldCollection.CNY, FieldCollection.MONEY_USD, FieldCollection.USD, FieldCollection.MONEY_VND, FieldCollection.VND }
                        );
                        // Runs after the money values are written, so the expiration date is
                        // recomputed from the row's updated data.
                        this.dataObject.UpdateDate_Expiration(((DevExpress.XtraGrid.Views.Base.ColumnView)gr.ViewGrid).GetDataRow(nrow));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetString(EColumnNameMsgCode.SALARY),
             this.GARRERIAMain.ResourceManager.GetString(EMessageCode.NO_SALARY_FIT));
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Writes the validated value into the focused cell and commits it to the DataObject. For
        /// date editors this happens early so that a changed effective date can drive
        /// UpdateDate_Expiration. For a salary level value it also fills the MONEY_REAL columns.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {

                BaseEdit edit = ((DevExpress.XtraGrid.Views.Base.BaseView)gridview).ActiveEditor;
                if (!(((DevExpress.XtraGrid.Views.Base.BaseView)gridview).ActiveEditor is LookUpEdit))
                {
                    // The date path applies only to non-lookup DateEdit editors that have a Tag
                    // and a focused data row (handle at least 0).
                    if (((DevExpress.XtraGrid.Views.Base.BaseView)gridview).ActiveEditor is DateEdit && edit != null)
                    {
                        if (edit.Tag != null)
                        {
                            if (((DevExpress.XtraGrid.Views.Base.ColumnView)gridview).FocusedColumn != null)
                            {
                                if (((DevExpress.XtraGrid.Views.Base.ColumnView)gridview).FocusedRowHandle >= 0)
                                {
                                    GridColumn col1 = ((DevExpress.XtraGrid.Views.Base.ColumnView)gridview).FocusedColumn;
                                    int nrow1 = ((DevExpress.XtraGrid.Views.Base.ColumnView)gridview).FocusedRowHandle;
                                    this.grid.SetValue(nrow1, col1.FieldName, e.Value);
                                    // Ending the binding edit first pushes the pending grid value
                                    // into the DataRow. DataObject.EndEdit then finishes the row
                                    // edit, so UpdateDate_Expiration reads the new date.
                                    this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                                    this.DataObject.EndEdit();
                                    if (col1.FieldName.ToUpper().Equals(FieldCollection.DATE_EFFECTIVE))
                                    {
                                        this.dataObject.UpdateDate_Expiration(((DevExpress.XtraGrid.Views.Base.ColumnView)grid.ViewGrid).GetDataRow(nrow1));
                                    }
                                }
                            }
                        }
                    }
                }
                GridColumn col = ((DevExpress.XtraGrid.Views.Base.ColumnView)gridview).FocusedColumn;
                int nrow = ((DevExpress.XtraGrid.Views.Base.ColumnView)gridview).FocusedRowHandle;
                // This path runs for every editor, so date cells are written a second time here.
                this.grid.SetValue(nrow, col.FieldName, e.Value);
                if (col.FieldName.ToUpper().Equals(FieldCollection.SAL_LEVEL_VALUE_ID))
                {
                    string MONEY = string.Empty;
                    string CNY = string.Empty;
                    string USD = string.Empty;
                    string VND = string.Empty;
                    // Gets the money name and the CNY, USD and VND amounts for the chosen
                    // SAL_LEVEL_VALUE_ID from DM_EMP_SAL_LEVEL_VALUE. These fill the read-only
                    // real-money columns.
                    MONEY = Dm_Group_Salary.Get_Group_Salary_Name(DataObject.DataSet.Tables[TableCollection.DM_EMP_SAL_LEVEL_VALUE], e.Value.ToString(), out CNY, out USD, out VND);
                    this.grid.SetValue(nrow, FieldCollection.MONEY_REAL, MONEY);
                    this.grid.SetValue(nrow, FieldCollection.MONEY_REAL_CNY, CNY);
                    this.grid.SetValue(nrow, FieldCollection.MONEY_REAL_USD, USD);
                    this.grid.SetValue(nrow, FieldCollection.MONEY_REAL_VND, VND);
                }
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                this.DataObject.EndEdit();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Adding requires an employee; without one an ERROR_UPDATE error is shown. If the first
        /// row is not Unchanged (it was added, modified or deleted), the record is copied instead
        /// of created new. For example, a row just added by New makes the next New act as Copy.
        /// </summary>
        public override void NewRecord()
        {

            if (!Employee_ID.Equals(string.Empty))
            {
                if (this.DataObject.DataTable.Rows.Count > 0)
                {
                    if (this.DataObject.DataTable.Rows[0].RowState != DataRowState.Unchanged)
                    {
                        base.CopyRecord();
                        return;
                    }
                }
                base.NewRecord();
                return;
            }
            GARRERIAMessageBox.ShowErrorMessage(EStatusCode.ERROR_UPDATE);
        }

        /// <summary>
        /// Sets DialogResult after the base save. On a form opened with ShowDialog this closes it
        /// and reports OK to the caller. If the base save throws, the result is not set.
        /// </summary>
        public override void UpdateRecord()
        {
            base.UpdateRecord();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Resolves a dictionary list form type for a table name through the shared UI resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves a dictionary detail form type through the HRM resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Printing needs the print button enabled and a focused data row, since group rows have
        /// negative handles. The print form receives the row's employee ID and name and an empty
        /// final argument.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string EmployeeID = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, FieldCollection.EMPLOYEE_ID).ToString();
                    string EmployeeName = grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, FieldCollection.EMPLOYEE_NAME).ToString();
                    DateTime Date = Convert.ToDateTime(this.grid.ViewGrid.GetRowCellValue(grid.ViewGrid.FocusedRowHandle, FieldCollection.DATE_EFFECTIVE));
                    DialogResult ret = (new FrmPr_Employee_Salary_Base_Print(GARRERIAMain, EmployeeID, EmployeeName, string.Empty)).ShowDialog();
                }
            }
        }
        protected override void ImportExcel()
        {
            try
            {
                // The import security check runs before the dialog opens. A refusal arrives as a
                // GARRERIAException and is routed to the exception manager.
                GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_IMPORT_SYSTEM, DataAction.ExecuteAction, string.Empty);
                // The menu key is PR_EMPLOYEE_SALARY_BASE with TypeEmployee appended, so each data
                // type gets its own import key. Fields in ExcludedFieldList are passed to the
                // import form.
                FrmImportExcel f = new FrmImportExcel(GARRERIAMain, DataObject, null, DataObject.ExcludedFieldList, MenuCollectionData.PR_EMPLOYEE_SALARY_BASE + TypeEmployee);
                DialogResult ret = f.ShowDialog();
            }
            catch (GARRERIAException ex)
            {
                // Both this handler and the general Exception handler below send the error to the
                // exception manager, so the import dialog never lets an exception escape.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes designer components before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout and size of groups inherited from the base form and sets Name. Code that
        /// changes Name must run after this method.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(473, 3);
            this.groupGrid.Size = new System.Drawing.Size(793, 630);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(198, 1);
            this.groupBox.Size = new System.Drawing.Size(272, 633);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(3, 633);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Size = new System.Drawing.Size(201, 633);
            // 
            // FrmPr_Employee_Salary_Base_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1212, 671);
            this.Name = "FrmPr_Employee_Salary_Base_EditList";
            this.Text = "FrmPr_Employee_Salary_Base_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
