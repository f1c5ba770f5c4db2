/*
 * Shows a grid for changing base-salary data for many employees at once, with a department tree
 * beside it. A constructor first checks the user's rights for the requested data type; if they are
 * lacking it cancels and calls Close, otherwise it builds the controls, reads the server date, and
 * may load, bind and lay out the data object. Edits reach the data object through cell validation,
 * lookup dialogs and bulk context-menu actions, several of which call Check_Change on the touched
 * rows. A column configuration table decides which numeric columns and their "_NAME" twins exist,
 * which can be edited, and which cells are painted red. The Update button writes everything back
 * with InsertUpdateData and offers to print the active rows; the standard save, new, copy and
 * delete toolbar actions are hidden. The fields m_date, m_Status and the two point-unit flags are
 * shared state read by several of these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;


namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Editing list form built on FrmDataEditList; grid, treeList, ToolBar and DataObject come from
    /// that base and are filled in by the overrides below.
    /// </summary>
    public class FrmPr_Employee_Salary_Base_Edit_V1 : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject. LoadData creates it on its first call and assigns the same
        /// instance to both fields, so either name reaches the same data.
        /// </summary>
        private Pr_Employee_Salary_Base_Edit_V1 _Pr_Employee_Salary_Base = null;
        /// <summary>
        /// Set by BindGrid when the column configuration contains FIXED_POINT. Only when this flag
        /// and the next are both true do BindGrid and LoadLayout set up the point-unit columns.
        /// </summary>
        private bool m_AllowEditFixedPoint = false;
        /// <summary>
        /// Set by BindGrid when the column configuration contains MUST_POINT_UNIT; works together
        /// with m_AllowEditFixedPoint.
        /// </summary>
        private bool m_AllowEditMustPointUnit = false;
        /// <summary>
        /// Security row returned by Check_Security. IS_ADD gates entry to the form, and
        /// COLUMNS_SHOW_ID supplies the list of shown columns that LayoutGrid reads.
        /// </summary>
        private DataRow _row;
        /// <summary>
        /// Passed to the data object as IS_NS on every reload after the first.
        /// </summary>
        private bool m_ns;
        private IContainer components;
        private GARRERIAComboCom uGroup;
        private GARRERIAButton btnApplyCode;
        private GARRERIADateCom uDate_Effecttive;
        private GARRERIATextCom uCode;
        private GARRERIADateCom uDate_Exp;
        private GARRERIAButton btnUpdate;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuView;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuEditValue;
        private ToolStripMenuItem mnuDateFrom1;
        private ToolStripMenuItem mnuDateFrom2;

        /// <summary>
        /// Filter condition passed to the data object as Condittion on each reload.
        /// </summary>
        private string m_condi = string.Empty;
        private string m_unit = string.Empty;
        /// <summary>
        /// Server date, read in the constructors. It is the lower bound for the expiry date and the
        /// start value of both date pickers.
        /// </summary>
        private DateTime m_date = DateTime.Today;
        /// <summary>
        /// Default employee status, loaded in LoadLayout. It is placed unquoted into the
        /// EMPLOYEE_TYPE filter, the Dm_Status lookup filter and the group filters, so it must
        /// already be valid inside a filter expression.
        /// </summary>
        private string m_Status = string.Empty;
        /// <summary>
        /// Data type passed to the three-argument constructor. It selects the security row and is
        /// appended to the form Name, which keys the saved layout.
        /// </summary>
        private string reportOptionOne = string.Empty;
        /// <summary>
        /// Parameterless constructor; it only builds the controls and skips the security check and
        /// data loading.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit_V1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The security check runs before InitializeComponent. On failure the constructor sets
        /// DialogResult to Cancel, calls Close and returns, so no controls, grid setup or layout
        /// are created. Here reportOptionOne is still empty when Check_Security reads it.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit_V1(GARRERIAMain ftsmain)
        : base(ftsmain)
        {
            this.m_condi = string.Empty; ;
            this.m_unit = string.Empty; ;
            this.m_date = DateTime.Today;
            this.m_Status = string.Empty;
            this.reportOptionOne = string.Empty;
            if (!Check_Security())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            InitializeComponent();
            this.ShowTextFooter = true;
            // Replaces the local DateTime.Today set above with the server's date, so the date
            // limits follow the server clock.
            this.m_date = Functions.GetShortDateTimeServer(this.GARRERIAMain);
            ConfigGrid();
            LoadLayout();
        }
        /// <summary>
        /// Same flow as the previous constructor, with the showdialog flag passed to the base and
        /// SetControls called last. It also checks security with an empty data type.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit_V1(GARRERIAMain ftsmain, bool showdialog)
		: base(ftsmain, showdialog)
        {
            this.m_condi = string.Empty; ;
            this.m_unit = string.Empty; ;
            this.m_date = DateTime.Today;
            this.m_Status = string.Empty;
            this.reportOptionOne = string.Empty;
            if (!Check_Security())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            InitializeComponent();
            this.ShowTextFooter = true;
            ConfigGrid();
            // Read before LoadLayout and SetControls, which both depend on m_date being the server
            // date.
            this.m_date = Functions.GetShortDateTimeServer(this.GARRERIAMain);
            LoadLayout();
            SetControls();
        }
        /// <summary>
        /// Full constructor. Condition, data type and the is_ns flag are stored before
        /// Check_Security, because the security lookup uses reportOptionOne.
        /// </summary>
        public FrmPr_Employee_Salary_Base_Edit_V1(GARRERIAMain ftsmain, bool showdialog, string typeData, string condittion, bool is_ns = false)
		: base(ftsmain, showdialog)
        {
            this.m_condi = string.Empty; ;
            this.m_unit = string.Empty; ;
            this.m_date = DateTime.Today;
            this.m_Status = string.Empty;
            this.reportOptionOne = string.Empty;
            this.m_condi = condittion;
            this.reportOptionOne = typeData;
            this.m_ns = is_ns;
            if (!Check_Security())
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            InitializeComponent();
            // A form Name suffixed with the data type gives each type its own saved grid layout,
            // since GridManager calls are keyed by this.Name.
            this.Name = this.Name + typeData;
            // CODE and PARENT_CODE link grid rows to the department tree nodes that BindTreeList
            // builds on the same keys.
            this.RelTreeListIdField = "CODE";
            this.RelGridIdField = "CODE";
            this.ParentRelGridIdField = "PARENT_CODE";

            this.ShowTextFooter = true;
            ConfigGrid();
            this.m_date = Functions.GetShortDateTimeServer(this.GARRERIAMain);
            // The order matters. LoadData must create the data object before BindGrid reads its
            // tables. BindGrid sets the point-unit flags that LoadLayout reads, so LoadLayout
            // comes last.
            LoadData();
            BindGrid();
            SetControls();
            LoadLayout();
        }
        /// <summary>
        /// On the first call this method only creates the data object and sets no filters. Each
        /// later call pushes the condition, data type, IS_NS flag and expiry date into the existing
        /// object, then reloads it.
        /// </summary>
        public override void LoadData()
        {
            if (_Pr_Employee_Salary_Base == null)
            {
                this.DataObject = (ObjectBase)new Pr_Employee_Salary_Base_Edit_V1(this.GARRERIAMain, true);
                _Pr_Employee_Salary_Base = (Pr_Employee_Salary_Base_Edit_V1)this.DataObject;
            }
            else
            {
                _Pr_Employee_Salary_Base.Condittion = this.m_condi;
                _Pr_Employee_Salary_Base.TypeData = this.reportOptionOne;
                _Pr_Employee_Salary_Base.IS_NS = this.m_ns;
                // The expiry date sent to the data object is never earlier than the server date.
                // An empty picker or a day before m_date is replaced by m_date; a later day is
                // kept as chosen.
                if (uDate_Exp.DateTime.EditValue != null)
                {
                    if (Convert.ToDateTime(uDate_Exp.DateTime.EditValue).CompareTo(this.m_date) >= 0)
                    {
                        _Pr_Employee_Salary_Base.Date_exp = Convert.ToDateTime(uDate_Exp.DateTime.EditValue);
                    }
                    else
                    {
                        _Pr_Employee_Salary_Base.Date_exp = this.m_date;
                    }
                }
                else
                {
                    _Pr_Employee_Salary_Base.Date_exp = this.m_date;
                }
                _Pr_Employee_Salary_Base.LoadData();
            }
        }
        /// <summary>
        /// Resets both date pickers to the server date and fills the group combo with three
        /// choices, COMPANY, DEPARTMENT and EMPLOYEE. uGroup_ComboChange compares against these
        /// codes, so they must stay in step with it.
        /// </summary>
        public override void SetControls()
        {
            this.uDate_Effecttive.DateTime.EditValue = this.m_date;
            this.uDate_Exp.DateTime.EditValue = this.m_date;
            List<ItemCombobox> listgr = new List<ItemCombobox>();
            listgr.Add(new ItemCombobox("COMPANY", this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Base_Edit_V1.Cmb_Com", "Company")));
            listgr.Add(new ItemCombobox("DEPARTMENT", this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Base_Edit_V1.Cmb_Dep", "Department")));
            listgr.Add(new ItemCombobox("EMPLOYEE", this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Base_Edit_V1.Cmb_Em", "Employee")));
            this.uGroup.Set(listgr, "CODE", 0, 250);
        }

        public override void NewRecord()
        {
            base.NewRecord();
        }
        /// <summary>
        /// Builds the grid from the data object's table and assigns an editor type to each known
        /// field. Lookup columns use the matching dictionary tables in the same DataSet, which must
        /// already be loaded. Any exception is shown as a message, and the rest of the setup is
        /// skipped.
        /// </summary>
        public void BindGrid()
        {
            try
            {
                grid.CreateGrid(_Pr_Employee_Salary_Base.DataSet, _Pr_Employee_Salary_Base.DataTable, _Pr_Employee_Salary_Base.TableName);
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAConst.GARRERIAOrganizeCode), true);
                grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE_STATUS"));
                grid.SetTextColumn(DataObject.GetFieldInfo("CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("NAME"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("SHORT_NAME"), true, false);
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_OF_JOIN"));
                grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_STATUS"), true, false);
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_OF_STATUS"));
                grid.SetTextColumn(DataObject.GetFieldInfo("RECORD_STATUS"), true, false);


                grid.SetComboMultiColumn(DataObject.GetFieldInfo("PAR_GRADE_CODE"), DataObject.DataSet.Tables["DmPr_Grade"]
                    , "NAME_PRINT", "PAR_GRADE_CODE", ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("PAR_SUB_GRADE_CODE"), DataObject.DataSet.Tables["DmPr_Sub_Grade"]
                    , "NAME_PRINT", "PAR_SUB_GRADE_CODE", ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLOYEE_TYPE"), DataObject.DataSet.Tables["DM_Employee_Type"]
                    , "NAME", "EMPLOYEE_TYPE", ComboComType.NameOnly, true);

                grid.SetDateColumn(DataObject.GetFieldInfo("UPDATE_EXP_FORMULA"));


                grid.SetTextColumn(DataObject.GetFieldInfo("NATIONALITY"), true, false);


                grid.SetComboMultiColumn(DataObject.GetFieldInfo("GROUP_SALARY"), DataObject.DataSet.Tables["PrDm_Group_Salary"]
                , "NAME", "GROUP_SALARY", ComboComType.NameOnly, true);
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_START"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_EFFECTIVE_OLD"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_OF_ISSUE"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_OF_EXPIRY"));

                grid.SetDateTimeColumn(DataObject.GetFieldInfo("ENDDATE"), "dd/MM/yyyy");


                // Each configured salary column gets a number column plus a "_NAME" twin, both
                // with the same decimal places. The decimals come from the configuration row found
                // by key, or 0 when no row is found. For example, a BASIC row with DECIMAL 2
                // formats BASIC and BASIC_NAME with 2 decimals.
                int cot = 0;
                foreach (DataRow dr1 in _Pr_Employee_Salary_Base.DataSet.Tables["Dm_Column_Config_W"].Rows)
                {
                    // VPD_ID and VPD_ID_NAME are set as check columns instead of numbers, together
                    // with the same name plus "_NAME". The number handling and the flag checks
                    // below are skipped for them.
                    if (dr1["COLUMN_NAME"].ToString().Equals("VPD_ID") || dr1["COLUMN_NAME"].ToString().Equals("VPD_ID_NAME"))
                    {
                        grid.SetCheckColumn(DataObject.GetFieldInfo(dr1["COLUMN_NAME"].ToString()));
                        grid.SetCheckColumn(DataObject.GetFieldInfo(dr1["COLUMN_NAME"].ToString() + "_NAME"));
                        continue;
                    }
                    DataRow drr = _Pr_Employee_Salary_Base.DataSet.Tables["Dm_Column_Config_W"].Rows.Find(dr1["COLUMN_NAME"].ToString());
                    cot = 0;
                    if (drr != null)
                    {
                        cot = Convert.ToInt32(drr["DECIMAL"]);
                    }
                    grid.SetNumberColumn(DataObject.GetFieldInfo(dr1["COLUMN_NAME"].ToString()), cot);
                    grid.SetNumberColumn(DataObject.GetFieldInfo(dr1["COLUMN_NAME"].ToString() + "_NAME"), cot);
                    if (dr1["COLUMN_NAME"].ToString().Equals("FIXED_POINT"))
                    {
                        this.m_AllowEditFixedPoint = true;
                    }
                    if (dr1["COLUMN_NAME"].ToString().Equals("MUST_POINT_UNIT"))
                    {
                        this.m_AllowEditMustPointUnit = true;
                    }
                }

                // The point-unit, exchange-rate and group-point columns are configured only when
                // the configuration holds both FIXED_POINT and MUST_POINT_UNIT. With just one of
                // them, these fields keep the editor type they got from CreateGrid.
                if (this.m_AllowEditFixedPoint && this.m_AllowEditMustPointUnit)
                {
                    grid.SetComboMultiColumn(DataObject.GetFieldInfo("MOVE_POINT_UNIT"), DataObject.DataSet.Tables["CMnUnit"]
                    , "LANGUAGE_BILL", "MOVE_POINT_UNIT", ComboComType.NameOnly, true);
                    grid.SetTextColumn(DataObject.GetFieldInfo("LANGUAGE_BILL"), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo("FIXED_POINT_NAME"), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo("MUST_EXCHANGE_RATE_CODE"), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo("TOVND_EXCHANGE_RATE_CODE"), true, false);
                    grid.SetLookupTextColumn(DataObject.GetFieldInfo("GROUP_POINT_NAME"));
                    grid.SetComboMultiColumn(DataObject.GetFieldInfo("MOVE_POINT_UNIT_NAME"), DataObject.DataSet.Tables["CMnUnit"]
                        , "LANGUAGE_BILL", "MOVE_POINT_UNIT", ComboComType.NameOnly, true);
                    grid.SetTextColumn(DataObject.GetFieldInfo("MUST_POINT_UNIT_NAME"), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo("MUST_EXCHANGE_RATE"), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo("TOVND_EXCHANGE_RATE"), true, false);
                    grid.SetTextColumn(DataObject.GetFieldInfo("STD_EXCHANGE_RATE"), true, false);
                    grid.SetLookupTextColumn(DataObject.GetFieldInfo("GROUP_POINT"));
                }

                // These columns are set up whatever the configuration holds, so they must exist in
                // the data object's field info.
                grid.SetNumberColumn(DataObject.GetFieldInfo("DECIMAL_NET_PAY"), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo("TOVND_DECIMAL"), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo("MUST_DECIMAL"), 0);
                grid.SetNumberColumn(DataObject.GetFieldInfo("STANDARD_DECIMAL"), 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("EMPLOYEE_GROUP_POINT"), DataObject.DataSet.Tables["DM_Employee_Group_Point"]
                    , "EMPLOYEE_GROUP_NAME", "EMPLOYEE_GROUP_POINT", ComboComType.NameOnly, true);
                grid.SetTextColumn(DataObject.GetFieldInfo("PAR_CUSTOMER_CONTRACT_CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_BY"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("UPDATED_BY"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("DELETED_BY"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("APPROVED_BY"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("INS_TIME"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("DECISION_NO"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("DECISION_NAME"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("SIGNER"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("REASON"), true, false);
                grid.SetDateColumn(DataObject.GetFieldInfo("CREATED_DATE"));
                grid.SetDateColumn(DataObject.GetFieldInfo("UPDATED_DATE"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_EFFECTIVE"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_EXPIRATION"));
                grid.SetNumberColumn(DataObject.GetFieldInfo("GROUP_POINT_DEP"), 0);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo("GROUP_POINT_RE"), DataObject.DataSet.Tables["DM_Employee_Group_Point"]
                    , "EMPLOYEE_GROUP_NAME", "EMPLOYEE_GROUP_POINT", ComboComType.NameOnly, true);
                grid.SetTextColumn(DataObject.GetFieldInfo("PAR_CUSTOMER_CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("PAR_CUSTOMER_TYPE_CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("PAR_CUSTOMER_TYPE_CODE_RENAME"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_TYPE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("PAR_POSITION_CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("PAR_POSITION_TITLE_CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("PAR_JOB_CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_WORKER"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("NOTE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTIONS"), true, false);
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_DECISION"));
                grid.SetDateColumn(DataObject.GetFieldInfo("DATE_SIGN"));
                grid.SetTextColumn(DataObject.GetFieldInfo("CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("PARENT_CODE"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("NAME"), true, false);
                grid.SetTextColumn(DataObject.GetFieldInfo("PARENT_NAME"), true, false);


                // BindData runs after every column editor is assigned, so the editors are in place
                // when the data is shown.
                grid.BindData();

                // The cell-colour handler is attached on each call to BindGrid.
                this.grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Builds the department tree from DmDepartment, linking nodes by CODE and PARENT_CODE.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[GARRERIAConst.DmDepartment],
            "CODE", "PARENT_CODE");
            treeList.SetTextColumn(DataObject.GetFieldInfo("CODE"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("PARENT_CODE"), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo("NAME"), true);
            treeList.BindData();
        }
        /// <summary>
        /// Loads the default employee status first, because later filters use it. It then builds
        /// the tree, focuses its first node if any, attaches the context menu and applies the base
        /// layout. After the base call it hides the toolbar's save, new, copy and delete actions,
        /// so changes are written only through the Update button.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                this.m_Status = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
                this.ShowTreeList = true;
                BindTreeList();
                ConfigTreeList();
                if (treeList.Nodes.Count > 0)
                {
                    treeList.SetFocusedNode(treeList.Nodes[0]);
                }
                grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
                grid.ViewGrid.OptionsView.ShowGroupPanel = true;
                grid.ContextMenuStrip = contextMenuStrip1;
                base.LoadLayout(ftsmain);
                this.ShowContextMenu = true;
                this.ToolBar.SaveVisible = BarItemVisibility.Never;
                this.ToolBar.SaveNewVisible = BarItemVisibility.Never;
                this.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
                this.ToolBar.NewVisible = BarItemVisibility.Never;
                this.ToolBar.CopyVisible = BarItemVisibility.Never;
                this.ToolBar.DeleteVisible = BarItemVisibility.Never;
                // These flags are set by BindGrid, so this step has an effect only if BindGrid ran
                // before this method. It makes the unit and group-point columns visible and
                // editable.
                if (m_AllowEditFixedPoint && m_AllowEditMustPointUnit)
                {
                    grid.ViewGrid.Columns["MOVE_POINT_UNIT_NAME"].Visible = true;
                    grid.ViewGrid.Columns["MOVE_POINT_UNIT_NAME"].OptionsColumn.AllowEdit = true;
                    grid.ViewGrid.Columns["GROUP_POINT"].Visible = true;
                    grid.ViewGrid.Columns["GROUP_POINT"].OptionsColumn.AllowEdit = true;
                }

            }
            catch (Exception ex)
            {
                // Any failure here is rethrown to the caller, unlike BindGrid, which shows a
                // message.
                throw ex;
            }
        }

        /// <summary>
        /// Applies the saved per-column settings and then changes visibility and editing by the
        /// user's shown-column list. _row must already hold the security row, because
        /// COLUMNS_SHOW_ID is read from it. Every column starts editable, and the rules below take
        /// that away from some.
        /// </summary>
        protected override void LayoutGrid()
        {
            // Comma-separated suffix, chosen by interface language, that is appended below to the
            // caption of hidden USERNAME_ and VPD columns.
            string stringlyout = "LOAI_K,_CAP,BAC,BAC_K,_KO,NPT,MA_THUE,SO_THE_BHYT,DIA_CHI_GUI_THUE,SO_TAI_KHOAN_NGAN_HANG,";
            if (GARRERIAMain.Language == Language.EN)
            {
                stringlyout = "_TYPE,LEVEL,GRADE,SUB_GRADE,CATEGORY,LAYER,TAX_CODE,SA_NO,SALARY_TAX,PAYROLL_WITH_ACCOUNT,";
            }
            base.LayoutGrid();
            string listview = _row["COLUMNS_SHOW_ID"].ToString();
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // The first pass sets each column's position from GridManager, falling back to its
            // absolute index. The second pass then sets VisibleIndex again from the stored column
            // info.
            foreach (GridColumn clum in this.grid.ViewGrid.Columns)
            {
                clum.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "FrmPr_Employee_Salary_Base_Edit_V1", clum.FieldName, clum.AbsoluteIndex);
            }
            foreach (GridColumn clum in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo info = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "FrmPr_Employee_Salary_Base_Edit_V1", clum.FieldName);
                clum.VisibleIndex = info.VisibleIndex;
                clum.Width = info.Width;
                clum.OptionsColumn.AllowEdit = true;
                clum.OptionsFilter.AllowFilter = info.Filtered;
                this.grid.ViewGrid.ColumnPanelRowHeight = 30;
                // Columns starting with USERNAME_, and the two VPD columns, are shown or hidden by
                // listview. A "_NAME" twin is visible when its base name is in the list. Otherwise
                // it gets a caption from the column configuration, its field name as tooltip, and
                // is hidden and read-only. A base column in the list is hidden. Note that these
                // checks use clum.Name, while the captions use FieldName.
                if (clum.FieldName.StartsWith("USERNAME_") || clum.FieldName.Equals("VPD_ID") || clum.FieldName.Equals("VPD_ID_NAME"))
                {
                    if (clum.FieldName.IndexOf("_NAME") > 0)
                    {
                        if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(clum.Name.Replace("_NAME", ""), listview))
                        {
                            clum.Visible = true;
                        }
                        else
                        {
                            clum.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(_Pr_Employee_Salary_Base.DataSet.Tables["Dm_Column_Config_W"], clum.FieldName.Replace("_NAME", ""));
                            clum.ToolTip = clum.FieldName;
                            clum.Visible = false;
                            clum.OptionsColumn.AllowEdit = false;
                        }
                    }
                    else if (Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(clum.Name, listview))
                    {
                        clum.Visible = false;
                    }
                    else
                    {
                        clum.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(_Pr_Employee_Salary_Base.DataSet.Tables["Dm_Column_Config_W"], clum.FieldName) + stringlyout;
                        clum.ToolTip = clum.FieldName;
                        clum.Visible = false;
                    }
                }
                else
                {
                    // For other columns, a "_NAME" twin whose base name is not in listview becomes
                    // read-only; base columns stay editable. The caption always comes from the
                    // saved display name.
                    if (clum.FieldName.EndsWith("_NAME"))
                    {
                        if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(clum.Name.Replace("_NAME", ""), listview))
                        {
                            clum.OptionsColumn.AllowEdit = false;
                        }
                    }
                    clum.Caption = info.DisplayName;


                }
                clum.Fixed = info.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (info.IsSum)
                {
                    this.grid.SetSummary(clum, info.SumType);
                }
                // Only columns that implement IRequire take the saved required flag. Required
                // cells get the system Info back colour so they stand out.
                IRequire req = clum as IRequire;
                if (req != null)
                {
                    req.Require = info.Require;
                    if (req.Require)
                    {
                        clum.AppearanceCell.BackColor = SystemColors.Info;
                        clum.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            if (GARRERIAMain.Language == Language.JP)
            {
                this.grid.SetFont("MS Gothic");
            }
            if (GARRERIAMain.Language == Language.LAOS)
            {
                this.grid.SetFont("Saysettha OT");
            }
            // Limits EMPLOYEE_TYPE to the default status plus 'B'. m_Status is placed unquoted in
            // the In list, so it must already be quoted codes separated by commas for the
            // expression to parse.
            this.grid.ViewGrid.Columns["EMPLOYEE_TYPE"].FilterInfo = new ColumnFilterInfo("[EMPLOYEE_TYPE] In (" + this.m_Status + ",'B')", string.Empty, this.m_Status, ColumnFilterType.Custom);
        }
        /// <summary>
        /// Handles the lookup button only for GROUP_POINT. It asks Dm_Hr_Group_Salary for a
        /// value-table name from the row's unit (MOVE_POINT_UNIT_NAME) and effective date. If that
        /// name is empty, an error message is shown and the row is not changed. Only
        /// GARRERIAException is handled here.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals("GROUP_POINT"))
                {
                    string oldgroup = this.grid.ViewGrid.GetFocusedRowCellValue("GROUP_POINT").ToString();
                    string group = this.grid.ViewGrid.GetFocusedRowCellValue("MOVE_POINT_UNIT_NAME").ToString();
                    DateTime date = Convert.ToDateTime(this.grid.ViewGrid.GetFocusedRowCellValue("DATE_EFFECTIVE"));
                    string uns = string.Empty;

                    uns = Dm_Hr_Group_Salary.GetList_Salary_Point(this.GARRERIAMain, group, date);

                    if (uns != string.Empty)
                    {
                        // Quotes in the table name are doubled so the where clause stays one SQL
                        // string. The two arrays pair up by position: the chosen row's CODE, NAME,
                        // COMPANY_CODE and DEPARTMENT_CODE go into GROUP_POINT, GROUP_POINT_NAME,
                        // GROUP_POINT_COM and GROUP_POINT_DEP.
                        base.ProcessLookupColumn(gr, textbox, "DmPr_Column_Value", GARRERIAConst.FTST_WHERE + "TABLE_NAME = '" + uns.Replace("'", "''") + "'", nrow, ncol,
                            new string[] {
                            "GROUP_POINT",
                            "GROUP_POINT_NAME",
                            "GROUP_POINT_COM",
                            "GROUP_POINT_DEP"
                            },
                            new string[] {
                            "CODE",
                            "NAME",
                            "COMPANY_CODE",
                            "DEPARTMENT_CODE"
                            });
                        // Recomputes the row's expiration after the lookup has written the new
                        // group values. Check_Change then runs only when the group code actually
                        // differs from the one read before the lookup.
                        this._Pr_Employee_Salary_Base.UpdateDate_Expiration(this.grid.ViewGrid.GetDataRow(nrow));
                        if (oldgroup != this.grid.ViewGrid.GetFocusedRowCellValue("GROUP_POINT").ToString())
                        {
                            bool okCheck = _Pr_Employee_Salary_Base.Check_Change(this.grid.ViewGrid.GetDataRow(nrow));
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Base.tbComProps", "Không có mã tính điểm xếp lương tương ứng "));
                    }
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        /// <summary>
        /// Writes the edited value into the row at once and commits it to the data object, then
        /// derives dependent fields. Only GARRERIAException is handled here; other exceptions
        /// propagate.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit editor = gridview.ActiveEditor;
                if (gridview.ActiveEditor as LookUpEdit == null)
                {
                    // Date editors with a Tag are written and committed first. When DATE_EFFECTIVE
                    // is the cell being edited, DATE_EXPIRATION becomes that date plus
                    // NUMBER_MONTH months. AddMonths clamps to the end of the month, so day 31
                    // plus one month into a 30-day month gives day 30.
                    if (gridview.ActiveEditor as DateEdit != null && editor != null)
                    {
                        if (editor.Tag != null && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                        {
                            GridColumn datecol = gridview.FocusedColumn;
                            int daterow = gridview.FocusedRowHandle;
                            grid.SetValue(daterow, datecol.FieldName, e.Value);
                            grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                            _Pr_Employee_Salary_Base.EndEdit();
                            if (datecol.FieldName.ToUpper().Equals("DATE_EFFECTIVE"))
                            {
                                int months = Convert.ToInt32(grid.GetValue(daterow, "NUMBER_MONTH"));
                                DateTime date = Convert.ToDateTime(grid.GetValue(daterow, "DATE_EFFECTIVE"));
                                grid.SetValue(daterow, "DATE_EXPIRATION", date.AddMonths(months));
                            }
                        }
                    }
                }
                // Every edit is then written into the row and committed to the data object. A date
                // cell handled above is written a second time with the same value.
                GridColumn column = gridview.FocusedColumn;
                int row = gridview.FocusedRowHandle;
                grid.SetValue(row, column.FieldName, e.Value);
                grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
                _Pr_Employee_Salary_Base.EndEdit();
                int month = 0;
                // A whole-number GROUP_POINT_DEP is taken as a count of months after
                // DATE_EFFECTIVE. For example, 12 sets DATE_EXPIRATION one year later. A value
                // such as "1.5" fails TryParse, and the expiration is left as it was.
                if (column.FieldName.Equals("GROUP_POINT_DEP"))
                {
                    if (int.TryParse(Convert.ToString(e.Value), out month))
                    {
                        DateTime date = Convert.ToDateTime(grid.GetValue(row, "DATE_EFFECTIVE"));
                        grid.SetValue(row, "DATE_EXPIRATION", date.AddMonths(month));
                    }
                }
                // Check_Change runs when the edited column is the "_NAME" twin of a configured
                // salary column. The field name is upper-cased first, so it matches configuration
                // names stored in upper case.
                if (Check_Column_Replace(column.FieldName.ToUpper()))
                {
                    bool okCheck = _Pr_Employee_Salary_Base.Check_Change(this.grid.ViewGrid.GetDataRow(row));
                }
                // Picking a unit fills in its name and three exchange rates from the CMnUnit table
                // in one step. This keeps MUST_POINT_UNIT_NAME and the rate columns consistent
                // with the chosen unit.
                if (column.FieldName.ToUpper().Equals("MOVE_POINT_UNIT_NAME"))
                {
                    string name = string.Empty;
                    string mustRate = string.Empty;
                    string tovndRate = string.Empty;
                    string stdRate = string.Empty;
                    name = Dm_Group_Salary.Get_Group_Salary_Name(_Pr_Employee_Salary_Base.DataSet.Tables["CMnUnit"], e.Value.ToString(), out mustRate, out tovndRate, out stdRate);
                    grid.SetValue(row, "MUST_POINT_UNIT_NAME", name);
                    grid.SetValue(row, "MUST_EXCHANGE_RATE", mustRate);
                    grid.SetValue(row, "TOVND_EXCHANGE_RATE", tovndRate);
                    grid.SetValue(row, "STD_EXCHANGE_RATE", stdRate);
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        /// <summary>
        /// Colours cells only for data rows, which have non-negative handles. For "_NAME" twins of
        /// configured columns it paints the cell red when the twin disagrees with its base value.
        /// Active rows get a white ACTIVE_STATUS cell.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    if (Check_Column_Replace(e.Column.FieldName))
                    {
                        // Here mustpoint is the base column and fixpoint is the "_NAME" twin being
                        // painted. An empty value counts as zero. Any other value that cannot
                        // convert throws, and the exception is passed to the exception manager.
                        string mustText = Convert.ToString(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName.Replace("_NAME", "")));
                        string fixText = Convert.ToString(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        decimal mustpoint = mustText.Length == 0 ? decimal.Zero : Convert.ToDecimal(mustText);
                        decimal fixpoint = fixText.Length == 0 ? decimal.Zero : Convert.ToDecimal(fixText);
                        // Worked cases: base 10 and twin 8 is red; base 0 and twin 5 is red; base
                        // 10 and twin 10 keeps the default colour; base 0 and twin 0 keeps it; a
                        // negative base never turns red by the first test.
                        if (mustpoint > decimal.Zero && mustpoint - fixpoint != decimal.Zero)
                        {
                            e.Appearance.BackColor = Functions.String2Color("255,0,0");
                        }
                        else if (mustpoint == decimal.Zero && fixpoint > decimal.Zero)
                        {
                            e.Appearance.BackColor = Functions.String2Color("255,0,0");
                        }
                    }
                    else
                    {
                        if (e.Column.FieldName.Equals("ACTIVE_STATUS"))
                        {
                            if (Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                            {
                                e.Appearance.BackColor = Functions.String2Color("255,255,255");
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Wraps all header text and shows "_NAME" columns in bold blue, so the twin columns stand
        /// apart from their base columns. Drawing errors are ignored, so a header falls back to its
        /// default look.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    if (e.Column.FieldName.EndsWith("_NAME"))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shared handler for every context-menu item, which branches on the item's Name, so
        /// renaming an item changes which branch runs. Nothing happens unless the focused row has a
        /// non-empty CODE. Any exception not handled inside is rethrown.
        /// </summary>
        private void contextMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int[] rows = this.grid.ViewGrid.GetSelectedRows();
                string code = "";
                string colname = this.grid.CurrentColumnName;
                bool allowEdit = this.grid.ViewGrid.Columns[colname].OptionsColumn.AllowEdit;
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    code = this.grid.ViewGrid.GetFocusedRowCellValue("CODE").ToString();
                }
                if (code == string.Empty)
                {
                    return;
                }
                string itemName = ((ToolStripMenuItem)sender).Name;
                // "Update value" is refused for read-only columns. Lookup columns are given a
                // value picked from a dictionary list; other columns are given a typed value or a
                // percentage. The new value is applied to every selected data row.
                if (itemName == "mnuEditValue")
                {
                    if (!allowEdit)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Base.tbNotEdit", "Cột này không được phép sửa!"));
                        return;
                    }
                    if (this.grid.ViewGrid.Columns[colname].ColumnEdit.EditorTypeName.ToString().Equals("LookUpEdit"))
                    {
                        try
                        {
                            DataSet ds = _Pr_Employee_Salary_Base.DataSet;
                            string tablename = string.Empty;
                            string where = string.Empty;
                            string namecol = string.Empty;
                            ListType listtype = ListType.GRID;
                            string upper = colname.ToUpper();
                            // Only CODE, PAR_SUB_GRADE_CODE and STATUS_CODE choose a dictionary
                            // table. For any other lookup column tablename stays empty, and the
                            // action does nothing. For CODE, a name column is written only in
                            // multi-organization mode.
                            if (upper == "CODE")
                            {
                                if (this.GARRERIAMain.IsMultiOrganization)
                                {
                                    tablename = GARRERIAConst.DmDepartment;
                                    where = "ACTIVE = 1";
                                    namecol = "NAME";
                                    listtype = ListType.TREE;
                                }
                                else
                                {
                                    tablename = GARRERIAConst.DmDepartment;
                                    where = "ACTIVE = 1";
                                    listtype = ListType.TREE;
                                }
                            }
                            else if (upper == "PAR_SUB_GRADE_CODE")
                            {
                                tablename = "DmPr_Sub_Grade";
                                namecol = "NAME_PRINT";
                                where = "ACTIVE = 1";
                                listtype = ListType.GRID;
                            }
                            else if (upper == "STATUS_CODE")
                            {
                                tablename = "Dm_Status";
                                where = "[EMPLOYEE_TYPE] In (" + this.m_Status + ",'B')";
                            }
                            if (tablename != string.Empty && rows.Length != 0)
                            {
                                ArrayList selectedDataRows = new ArrayList();
                                // Negative handles, such as group rows, are skipped, so only real
                                // data rows are changed.
                                for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (rows[i] >= 0)
                                    {
                                        selectedDataRows.Add(this.grid.ViewGrid.GetDataRow(rows[i]));
                                    }
                                }
                                FrmAdd_Value_Column_Pr frm = new FrmAdd_Value_Column_Pr(this.GARRERIAMain, ds, tablename, listtype, where);
                                frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    // The dialog returns "code,name", and it is applied only when
                                    // it splits into exactly two parts. For example, "D01,Sales"
                                    // puts D01 in the column and Sales in namecol when one is set.
                                    // A name that itself contains a comma gives three parts, and
                                    // no row is changed.
                                    string[] values = frm.value.ToString().Split(new char[] { ',' });
                                    if (values.Length == 2)
                                    {
                                        try
                                        {
                                            // BeginUpdate pauses grid redraws during the loop.
                                            // EndUpdate sits in finally, so redraws resume even if
                                            // a row throws. Each row is committed and then checked
                                            // with Check_Change.
                                            this.grid.ViewGrid.BeginUpdate();
                                            for (int i = 0; i < selectedDataRows.Count; i++)
                                            {
                                                DataRow dr = (DataRow)selectedDataRows[i];
                                                dr[colname] = values[0].ToString();
                                                if (namecol != string.Empty)
                                                {
                                                    dr[namecol] = values[1].ToString();
                                                }
                                                dr.EndEdit();
                                                bool okCheck = _Pr_Employee_Salary_Base.Check_Change(dr);
                                            }
                                        }
                                        finally
                                        {
                                            this.grid.ViewGrid.EndUpdate();
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            GARRERIAMain.ExceptionManager.ProcessException(ex);
                        }
                        return;
                    }
                    if (rows.Length == 0)
                    {
                        return;
                    }
                    ArrayList selected = new ArrayList();
                    for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (rows[i] >= 0)
                        {
                            selected.Add(this.grid.ViewGrid.GetDataRow(rows[i]));
                        }
                    }
                    GridColumn column = this.grid.ViewGrid.Columns[colname];
                    FrmAdd_Value_Column_Pr frmValue = new FrmAdd_Value_Column_Pr(this.GARRERIAMain, column);
                    frmValue.ShowDialog();
                    if (frmValue.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                    try
                    {
                        this.grid.ViewGrid.BeginUpdate();
                        for (int i = 0; i < selected.Count; i++)
                        {
                            DataRow dr = (DataRow)selected[i];
                            // A positive percentage scales the existing value, new = old + old ×
                            // value_percent. For example, old 1000 with value_percent 0.1 gives
                            // 1100. A zero or negative percentage writes frmValue.value as it is.
                            if (frmValue.value_percent > decimal.Zero)
                            {
                                dr[colname] = Convert.ToDecimal(dr[colname]) + Convert.ToDecimal(dr[colname]) * frmValue.value_percent;
                            }
                            else
                            {
                                dr[colname] = frmValue.value;
                            }
                            dr.EndEdit();
                            bool okCheck = _Pr_Employee_Salary_Base.Check_Change(dr);
                        }
                    }
                    finally
                    {
                        this.grid.ViewGrid.EndUpdate();
                    }
                }
                else if (itemName == "mnuDateFrom1" || itemName == "mnuDateFrom2")
                {
                    if (rows.Length == 0)
                    {
                        return;
                    }
                    string sourcecol = itemName == "mnuDateFrom1" ? "DATE_START" : "DATE_EFFECTIVE_OLD";
                    ArrayList selected = new ArrayList();
                    for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                    {
                        if (rows[i] >= 0)
                        {
                            selected.Add(this.grid.ViewGrid.GetDataRow(rows[i]));
                        }
                    }
                    try
                    {
                        this.grid.ViewGrid.BeginUpdate();
                        for (int i = 0; i < selected.Count; i++)
                        {
                            DataRow dr = (DataRow)selected[i];
                            dr["DATE_EFFECTIVE"] = dr[sourcecol];
                            dr.EndEdit();
                        }
                    }
                    finally
                    {
                        this.grid.ViewGrid.EndUpdate();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Handler for the Update button. It narrows the view to active rows that have an effective
        /// date, then asks for confirmation. Only a Yes answer saves and sets DialogResult to Yes,
        /// which closes the form when it is shown modally. No or Cancel leaves the filters in
        /// place.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.grid.ViewGrid.Columns["ACTIVE_STATUS"].FilterInfo = new ColumnFilterInfo("[ACTIVE_STATUS] == True");
            this.grid.ViewGrid.Columns["DATE_EFFECTIVE"].FilterInfo = new ColumnFilterInfo("[DATE_EFFECTIVE] Is Not Null");
            this.grid.ViewGrid.UpdateSummary();
            if (GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("FrmPr_Employee_Salary_Base.tbComProps", "Thay cap bac ca cong ty?")) == DialogResult.Yes)
            {
                string ids = string.Empty;
                int count = 0;
                try
                {
                    // The id list is built from the whole DataTable, not the filtered view, so
                    // every active, non-deleted row counts. Each code is wrapped in
                    // GARRERIAConst.GARRERIAOrg and followed by a comma.
                    foreach (DataRow dr1 in _Pr_Employee_Salary_Base.DataTable.Rows)
                    {
                        if (dr1.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(dr1["ACTIVE_STATUS"]) == 1)
                            {
                                ids = ids + GARRERIAConst.GARRERIAOrg + dr1["CODE"].ToString().Trim() + GARRERIAConst.GARRERIAOrg + ",";
                                count = count + 1;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }
                // The save runs on Yes even when no row is active or the id list failed to build;
                // the message below only reports which case occurred.
                this._Pr_Employee_Salary_Base.InsertUpdateData();
                if (ids.Length > 0)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee0.tbLoad", "Thay đổi bậc thành công"));
                    // Drops the trailing comma. For codes A and B the list becomes
                    // GARRERIAOrg+A+GARRERIAOrg, then a comma, then GARRERIAOrg+B+GARRERIAOrg. The
                    // count and the list are shown in the print prompt.
                    ids = ids.Remove(ids.Length - 1);
                    if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(new string[] {this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Base_Edit_V1.tbComps"
                        , "In lý lịch")
                        , ": "
                        , count.ToString()
                        , " - "
                        , this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Base_Edit_V1.tbComps"
                        , "Print to print the resume")
                        , "\n"
                        , ids})) == DialogResult.Yes)
                    {
                        new FrmPr_Employee_Salary_Base_Print(this.GARRERIAMain, string.Empty,string.Empty, ids).ShowDialog();

                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee0.tbLoad", "Không có dữ liệu update"));
                }
                this.DialogResult = DialogResult.Yes;
            }
        }
        /// <summary>
        /// Passes the chosen effective date to the data object, which applies it to the loaded
        /// rows.
        /// </summary>
        private void uDate_Effecttive_DateChanged(object sender, EventArgs e)
        {
            DateTime date = Convert.ToDateTime(uDate_Effecttive.DateTime.EditValue);
            _Pr_Employee_Salary_Base.UpdateDate_Effective(date);
        }
        /// <summary>
        /// Keeps the expiry picker from going before the server date. If setting EditValue raises
        /// this event again, the value now equals m_date, so the comparison is false and nothing
        /// repeats.
        /// </summary>
        private void uDate_Exp_DateChanged(object sender, EventArgs e)
        {
            if (uDate_Exp.DateTime.EditValue != null)
            {
                if (Convert.ToDateTime(uDate_Exp.DateTime.EditValue).CompareTo(this.m_date) < 0)
                    uDate_Exp.DateTime.EditValue = this.m_date;
            }
        }
        /// <summary>
        /// Wired to the Apply button's Click, not to text changes. When PAR_CUSTOMER_CODE is
        /// visible, the trimmed, upper-cased code goes into every row the view currently shows;
        /// rows hidden by a filter are left unchanged. Empty or DBNull values change nothing, and
        /// errors are ignored.
        /// </summary>
        private void uCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.Columns["PAR_CUSTOMER_CODE"].Visible)
                {
                    if (uCode.Textbox.EditValue != null)
                    {
                        if (uCode.Textbox.EditValue != DBNull.Value)
                        {
                            string stile = uCode.Textbox.EditValue.ToString().Trim();
                            for (int i = 0, count = base.Grid.ViewGrid.RowCount; i < count; i++)
                            {
                                base.Grid.ViewGrid.SetRowCellValue(i, "PAR_CUSTOMER_CODE", stile);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// COMPANY clears all column filters. DEPARTMENT and EMPLOYEE replace them with a filter
        /// comparing CODE_DEP or CODE_EM to m_Status as placed in the expression. Totals are
        /// refreshed after each change.
        /// </summary>
        private void uGroup_ComboChange(object sender, EventArgs e)
        {
            string gr = uGroup.ComboBox.EditValue.ToString();
            if (gr.Equals("COMPANY"))
            {
                grid.ViewGrid.ClearColumnsFilter();
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (gr.Equals("DEPARTMENT"))
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = "[" + "CODE_DEP" + "]=" + m_Status + "";
                this.grid.ViewGrid.UpdateSummary();
            }
            else if (gr.Equals("EMPLOYEE"))
            {
                grid.ViewGrid.ClearColumnsFilter();
                grid.ViewGrid.ActiveFilterString = "[" + "CODE_EM" + "]=" + m_Status + "";
                this.grid.ViewGrid.UpdateSummary();
            }
        }
        /// <summary>
        /// After the base layout is saved, each non-separator menu item's name, availability, width
        /// and image index is stored under the same form key as the columns. LoadLayout assigned
        /// contextMenuStrip1 to grid.ContextMenuStrip, so both index the same item list.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (contextMenuStrip1 != null)
            {

                ToolStripItem itemtool = null;
                for (int i = 0; i < contextMenuStrip1.Items.Count; i++)
                {
                    if (grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        itemtool = contextMenuStrip1.Items[i];
                        GARRERIAMain.GridManager.AddGARRERIAGridColumnInfo(this.Name, "FrmPr_Employee_Salary_Base_Edit_V1"
                                , itemtool.Name, true, itemtool.Available, itemtool.Width, itemtool.ImageIndex
                                , 0, false, false, false, "", "");
                    }
                }
            }
        }

        /// <summary>
        /// Reads the user's security row for the current data type and keeps it in _row for
        /// LayoutGrid. A missing row, or one with IS_ADD false, shows a message and returns false,
        /// and the constructors then stop.
        /// </summary>
        private bool Check_Security()
        {
            _row = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(this.GARRERIAMain, this.reportOptionOne);
            if (_row == null || !Convert.ToBoolean(_row["IS_ADD"]))
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Pr_Employee_Salary_Base_Edit_V1.tbText", "Bạn không có quyền vào menu này!"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when code equals a non-deleted configured COLUMN_NAME plus "_NAME". For example,
        /// with BASIC configured, "BASIC_NAME" is true and "BASIC" is false. The comparison is
        /// case-sensitive.
        /// </summary>
        private bool Check_Column_Replace(string code)
        {

            foreach (DataRow dr in this.DataObject.DataSet.Tables["Dm_Column_Config_W"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (code == dr["COLUMN_NAME"].ToString() + "_NAME")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Always returns OK, whatever edits are pending in the rows.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            return ChangedStatus.OK;
        }


        /// <summary>
        /// Resolves the dictionary list form for a table name through the shared resolver.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Resolves the dictionary edit form for a table name through the HRM resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Works only while the toolbar's print action is enabled. It builds the same wrapped,
        /// comma-separated list of active, non-deleted codes as the Update button, drops the
        /// trailing comma and opens the print form. Nothing opens when no row is active.
        /// </summary>
        public override void PrintRecord()
        {
            if (this.ToolBar.PrintEnable)
            {
                string call_idstring = string.Empty;
                try
                {
                    foreach (DataRow dr in this.DataObject.DataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(dr["ACTIVE_STATUS"]) == 1)
                            {
                                call_idstring = call_idstring + GARRERIAConst.GARRERIAOrg + dr["CODE"].ToString().Trim() + GARRERIAConst.GARRERIAOrg + ",";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                }
                if (call_idstring.Length > 0)
                {
                    call_idstring = call_idstring.Substring(0, call_idstring.Length - 1);
                    DialogResult dlib = new FrmPr_Employee_Salary_Base_Print(this.GARRERIAMain, string.Empty,string.Empty, call_idstring).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// cleans up.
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
        /// Lays out the top bar and the context menu. btnApplyCode runs uCode_TextChanged and
        /// btnUpdate runs toolStripMenuItem2_Click. All four menu items share
        /// contextMenuItem_Click, which tells them apart by Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_Edit_V1));
            this.uGroup = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnApplyCode = new GARRERIA.Base.Controls.GARRERIAButton();
            this.uDate_Effecttive = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.uCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.uDate_Exp = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnUpdate = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditValue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDateFrom1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDateFrom2 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 64);
            this.groupGrid.Size = new System.Drawing.Size(1184, 497);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(0, 561);
            this.groupBox.Size = new System.Drawing.Size(1184, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1184, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.uGroup);
            this.groupTop.Controls.Add(this.btnApplyCode);
            this.groupTop.Controls.Add(this.uDate_Effecttive);
            this.groupTop.Controls.Add(this.uCode);
            this.groupTop.Controls.Add(this.uDate_Exp);
            this.groupTop.Controls.Add(this.btnUpdate);
            this.groupTop.Size = new System.Drawing.Size(1184, 64);
            // 
            // uGroup
            // 
            this.uGroup.BackColor = System.Drawing.Color.Transparent;
            this.uGroup.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.uGroup.HelpText = "";
            this.uGroup.IsChanged = false;
            this.uGroup.LabelLength = 100;
            this.uGroup.LabelText = "Group";
            this.uGroup.Location = new System.Drawing.Point(12, 8);
            this.uGroup.Name = "uGroup";
            this.uGroup.Size = new System.Drawing.Size(300, 20);
            this.uGroup.TabIndex = 0;
            this.uGroup.Text = "Group";
            this.toolTipController.SetTitle(this.uGroup, "Group");
            this.toolTipController.SetToolTip(this.uGroup, "Filter the list by company, department or employee");
            this.uGroup.ComboChange += new System.EventHandler(this.uGroup_ComboChange);
            // 
            // btnApplyCode
            // 
            this.btnApplyCode.HelpText = "";
            this.btnApplyCode.Image = ((System.Drawing.Image)(resources.GetObject("btnApplyCode.Image")));
            this.btnApplyCode.Location = new System.Drawing.Point(624, 34);
            this.btnApplyCode.Name = "btnApplyCode";
            this.btnApplyCode.Size = new System.Drawing.Size(90, 22);
            this.btnApplyCode.TabIndex = 4;
            this.btnApplyCode.Text = "Apply";
            this.btnApplyCode.Click += new System.EventHandler(this.uCode_TextChanged);
            // 
            // uDate_Effecttive
            // 
            this.uDate_Effecttive.BackColor = System.Drawing.Color.Transparent;
            this.uDate_Effecttive.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.uDate_Effecttive.HelpText = "";
            this.uDate_Effecttive.IsChanged = false;
            this.uDate_Effecttive.LabelLength = 100;
            this.uDate_Effecttive.LabelText = "Effective date";
            this.uDate_Effecttive.Location = new System.Drawing.Point(12, 34);
            this.uDate_Effecttive.Name = "uDate_Effecttive";
            this.uDate_Effecttive.Size = new System.Drawing.Size(250, 20);
            this.uDate_Effecttive.TabIndex = 1;
            this.uDate_Effecttive.Text = "Effective date";
            this.toolTipController.SetTitle(this.uDate_Effecttive, "Effective date");
            this.uDate_Effecttive.DateChanged += new System.EventHandler(this.uDate_Effecttive_DateChanged);
            // 
            // uCode
            // 
            this.uCode.BackColor = System.Drawing.Color.Transparent;
            this.uCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.uCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.uCode.HelpText = "";
            this.uCode.LabelText = "Customer code";
            this.uCode.Location = new System.Drawing.Point(318, 34);
            this.uCode.Name = "uCode";
            this.uCode.Size = new System.Drawing.Size(300, 20);
            this.uCode.TabIndex = 3;
            this.uCode.Text = "Customer code";
            // 
            // uDate_Exp
            // 
            this.uDate_Exp.BackColor = System.Drawing.Color.Transparent;
            this.uDate_Exp.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.uDate_Exp.HelpText = "";
            this.uDate_Exp.IsChanged = false;
            this.uDate_Exp.LabelLength = 100;
            this.uDate_Exp.LabelText = "Expiry date";
            this.uDate_Exp.Location = new System.Drawing.Point(318, 8);
            this.uDate_Exp.Name = "uDate_Exp";
            this.uDate_Exp.Size = new System.Drawing.Size(250, 20);
            this.uDate_Exp.TabIndex = 2;
            this.uDate_Exp.Text = "Expiry date";
            this.toolTipController.SetTitle(this.uDate_Exp, "Expiry date");
            this.uDate_Exp.DateChanged += new System.EventHandler(this.uDate_Exp_DateChanged);
            // 
            // btnUpdate
            // 
            this.btnUpdate.HelpText = "";
            this.btnUpdate.Location = new System.Drawing.Point(720, 34);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 22);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.mnuView,
            this.toolStripSeparator2,
            this.mnuEditValue,
            this.mnuDateFrom1,
            this.mnuDateFrom2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(250, 104);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // mnuView
            // 
            this.mnuView.Image = ((System.Drawing.Image)(resources.GetObject("mnuView.Image")));
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(249, 22);
            this.mnuView.Text = "View";
            this.mnuView.Click += new System.EventHandler(this.contextMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(246, 6);
            // 
            // mnuEditValue
            // 
            this.mnuEditValue.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditValue.Image")));
            this.mnuEditValue.Name = "mnuEditValue";
            this.mnuEditValue.Size = new System.Drawing.Size(249, 22);
            this.mnuEditValue.Text = "Update value";
            this.mnuEditValue.ToolTipText = "Update the value of the current column for the selected rows";
            this.mnuEditValue.Click += new System.EventHandler(this.contextMenuItem_Click);
            // 
            // mnuDateFrom1
            // 
            this.mnuDateFrom1.Image = ((System.Drawing.Image)(resources.GetObject("mnuDateFrom1.Image")));
            this.mnuDateFrom1.Name = "mnuDateFrom1";
            this.mnuDateFrom1.Size = new System.Drawing.Size(249, 22);
            this.mnuDateFrom1.Text = "Effective date from start date";
            this.mnuDateFrom1.Click += new System.EventHandler(this.contextMenuItem_Click);
            // 
            // mnuDateFrom2
            // 
            this.mnuDateFrom2.Image = ((System.Drawing.Image)(resources.GetObject("mnuDateFrom2.Image")));
            this.mnuDateFrom2.Name = "mnuDateFrom2";
            this.mnuDateFrom2.Size = new System.Drawing.Size(249, 22);
            this.mnuDateFrom2.Text = "Effective date from previous effective date";
            this.mnuDateFrom2.Click += new System.EventHandler(this.contextMenuItem_Click);
            // 
            // FrmPr_Employee_Salary_Base_Edit_V1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 601);
            this.Name = "FrmPr_Employee_Salary_Base_Edit_V1";
            this.Text = "FrmPr_Employee_Salary_Base_Edit_V1";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
