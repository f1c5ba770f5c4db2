/*
 * Shows salary base records per employee in an editable grid loaded through a
 * Pr_Employee_Salary_Base_View object, and opens edit, appointment and mapping dialogs from that
 * grid. Each non-designer constructor first fetches the user's security row, then builds the
 * controls, binds a hidden tree list and the grid, loads data and applies the layout. The security
 * row in _rSecUser is read later by LayoutGrid to gate editing and hide columns. reportOptionOne,
 * is_Setup_Manner and _MaxDate are shared state: they are copied into the data object on every
 * reload and passed to the child dialogs, and any dialog that returns OK triggers LoadData. Grid
 * columns that come from salary column configuration are typed by HR_A_SALARY_COLUMN_CONFIG rows
 * and captioned through Pr_Salary_Column_Config.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// List form built on FrmDataEditList; grid, treeList, DataObject, ToolBar and the group panels
    /// it uses come from that base form.
    /// </summary>
    public class FrmPr_Employee_Salary_Base : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to the same object held in DataObject; it is assigned on the first
        /// LoadData call and used wherever view-specific members such as TypeData or LoadOtherDm
        /// are needed.
        /// </summary>
        private Pr_Employee_Salary_Base_View PrEmployeeSalaryBaseObj;
        /// <summary>
        /// Security row returned by Check_Sec_User; LayoutGrid reads its COLUMN_NAME_NOT_VISIBLE
        /// and DELETE_YN fields.
        /// </summary>
        private DataRow _rSecUser;
        /// <summary>
        /// Set in BindGrid when a salary column config row has ACTIVE_YN "Y"; together with
        /// is_blocked it decides whether the remittance and bank columns are added.
        /// </summary>
        private bool isShowPopup;
        /// <summary>
        /// Taken from the is_ns constructor argument; sent to the data object as IS_NS and passed
        /// to every edit dialog.
        /// </summary>
        private bool is_Setup_Manner;
        /// <summary>
        /// Set in BindGrid when a salary column config row has ACTIVE_YN "N".
        /// </summary>
        private bool is_blocked;
        private IContainer components;
        private GARRERIAButton btnAppope;
        private GARRERIAButton btnDeclare;
        private GARRERIAButton btnPopup;
        private GARRERIAButton btnEffective_date;
        private GARRERIADateCom dtSearchDate;
        private string dataIDField = string.Empty;
        /// <summary>
        /// relIDField and parentRelIDField hold the EMPLOYEE_ID and DEPARTMENT_ID of the focused
        /// tree node, filled by FocusedNodeChanged.
        /// </summary>
        private string relIDField = string.Empty;
        private string parentRelIDField = string.Empty;
        private string type_id = string.Empty;
        private string employee_status = string.Empty;
        private string strType = string.Empty;
        /// <summary>
        /// The typeData argument; it is sent to the security check, the data object and the
        /// dialogs, and appended to the form Name so stored grid layouts are kept apart per type.
        /// </summary>
        private string reportOptionOne = string.Empty;
        /// <summary>
        /// Upper limit for the effective date sent as Max_Eff_date; starts at today and is replaced
        /// by the date chosen before pressing Search.
        /// </summary>
        private DateTime _MaxDate = DateTime.Today;

        /// <summary>
        /// Builds only the controls; no security check, binding or data load happens here.
        /// </summary>
        public FrmPr_Employee_Salary_Base() => this.InitializeComponent();

        /// <summary>
        /// Constructor without a type, so reportOptionOne stays empty; unlike the typed constructor
        /// it does not call BindGrid and turns the footer text on.
        /// </summary>
        public FrmPr_Employee_Salary_Base(GARRERIAMain ftsmain)
          : base(ftsmain)
        {
            this.dataIDField = string.Empty;
            this.relIDField = string.Empty;
            this.parentRelIDField = string.Empty;
            this.type_id = string.Empty;
            this.employee_status = string.Empty;
            this.strType = string.Empty;
            this.reportOptionOne = string.Empty;
            this._MaxDate = DateTime.Today;
            // IsSecUserPrEmployeeSalaryBase throws GARRERIAException when the user has no security
            // row, so construction stops here for such a user.
            if (!this.IsSecUserPrEmployeeSalaryBase())
                this.DialogResult = DialogResult.Cancel;
            this.InitializeComponent();
            // The search date starts at today, the same value _MaxDate starts with.
            this.dtSearchDate.DateTime.EditValue = (object)DateTime.Today;
            // The tree list and the grid are linked by EMPLOYEE_ID, with DEPARTMENT_ID as the
            // parent key.
            this.RelTreeListIdField = "EMPLOYEE_ID";
            this.RelGridIdField = "EMPLOYEE_ID";
            this.ParentRelGridIdField = "DEPARTMENT_ID";
            this.ShowContextMenu = Convert.ToInt32("1") != 0;
            // The tree list is still bound below but is not shown.
            this.ShowTreeList = Convert.ToInt32("0") != 0;
            this.BindTreeList();
            this.ShowTextFooter = Convert.ToInt32("1") != 0;
            this.ConfigGrid();
            this.ConfigTreeList();
            // Focusing the first node runs FocusedNodeChanged so the related ID fields are filled
            // before data loads.
            if (this.treeList.Nodes.Count > Convert.ToInt32("0"))
                this.treeList.SetFocusedNode(this.treeList.Nodes[Convert.ToInt32("0")]);
            this.LoadData();
            this.LoadLayout();
            this.SetControls();
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
            this.WindowState = FormWindowState.Maximized;
        }

        public FrmPr_Employee_Salary_Base(
          GARRERIAMain ftsmain,
          string typeData,
          bool is_ns = false)
          : base(ftsmain)
        {
            this.dataIDField = string.Empty;
            this.relIDField = string.Empty;
            this.parentRelIDField = string.Empty;
            this.type_id = string.Empty;
            this.employee_status = string.Empty;
            this.strType = string.Empty;
            this.reportOptionOne = string.Empty;
            this._MaxDate = DateTime.Today;
            // Must be set before the security check, because Check_Sec_User receives
            // reportOptionOne.
            this.reportOptionOne = typeData;
            this.is_Setup_Manner = is_ns;
            if (!this.IsSecUserPrEmployeeSalaryBase())
                this.DialogResult = DialogResult.Cancel;
            this.InitializeComponent();
            this.dtSearchDate.DateTime.EditValue = (object)DateTime.Today;
            // Has to follow InitializeComponent, which sets Name; LayoutGrid keys stored column
            // layouts by Name, so with typeData "A" the key becomes "FrmPr_Employee_Salary_BaseA".
            this.Name = this.Name + this.reportOptionOne;
            this.RelTreeListIdField = "EMPLOYEE_ID";
            this.RelGridIdField = "EMPLOYEE_ID";
            this.ParentRelGridIdField = "DEPARTMENT_ID";
            this.ShowTreeList = Convert.ToInt32("0") != 0;
            this.BindTreeList();
            this.ShowTextFooter = Convert.ToInt32("0") != 0;
            this.ConfigGrid();
            this.ConfigTreeList();
            if (this.treeList.Nodes.Count > Convert.ToInt32("0"))
                this.treeList.SetFocusedNode(this.treeList.Nodes[Convert.ToInt32("0")]);
            // LoadData must run before BindGrid, because BindGrid reads PrEmployeeSalaryBaseObj,
            // which the first LoadData call assigns.
            this.LoadData();
            this.BindGrid();
            this.LoadLayout();
            this.SetControls();
            this.groupBox.BringToFront();
            this.groupGrid.BringToFront();
            this.WindowState = FormWindowState.Maximized;
            this.ShowContextMenu = Convert.ToInt32("1") != 0;
        }

        /// <summary>
        /// The first call, while DataObject is null, only creates the view object and keeps a typed
        /// reference to it; every later call copies reportOptionOne, _MaxDate and is_Setup_Manner
        /// into the view and then calls its LoadData.
        /// </summary>
        public override void LoadData()
        {
            if (this.DataObject == null)
            {
                this.DataObject = (GARRERIA.Base.Classes.ObjectBase)new Pr_Employee_Salary_Base_View(this.GARRERIAMain, Convert.ToInt32("0") != 0);
                this.PrEmployeeSalaryBaseObj = (Pr_Employee_Salary_Base_View)this.DataObject;
                return;
            }
            DateTime maxDate = this._MaxDate;
            this.PrEmployeeSalaryBaseObj.TypeData = this.reportOptionOne;
            this.PrEmployeeSalaryBaseObj.Max_Eff_date = maxDate;
            this.PrEmployeeSalaryBaseObj.IS_NS = this.is_Setup_Manner;
            this.PrEmployeeSalaryBaseObj.LoadData();
        }

        /// <summary>
        /// Left empty, so this form saves nothing itself; the save and edit toolbar items are
        /// hidden in LoadLayout, and changes go through the dialogs.
        /// </summary>
        public override void UpdateRecord()
        {
        }

        /// <summary>
        /// Builds the tree from HR_V_EMPLOYEE using EMPLOYEE_ID as node key and DEPARTMENT_ID as
        /// parent key; only EMPLOYEE_CODE is passed true as its second argument.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["HR_V_EMPLOYEE"], "EMPLOYEE_ID", "DEPARTMENT_ID");
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), Convert.ToInt32("0") != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_ID"), Convert.ToInt32("0") != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_CODE"), Convert.ToInt32("1") != 0);
            this.treeList.BindData();
        }

        /// <summary>
        /// Sets up the grid columns in a fixed order: employee text and date columns, ID lookups
        /// from the DM_ tables, a column for each salary config row, the optional remittance and
        /// bank columns, then audit columns, and binds only once all are set.
        /// </summary>
        public void BindGrid()
        {
            this.grid.CreateGrid(this.PrEmployeeSalaryBaseObj.DataSet, this.PrEmployeeSalaryBaseObj.DataTable, this.PrEmployeeSalaryBaseObj.TableName);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_CODE"), Convert.ToInt32("1") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_NAME"), Convert.ToInt32("1") != 0, Convert.ToInt32("1") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_NAME"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("SENIORITY"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("PASTSCHEDULED"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("WORKING_DATE"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_STATUS"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("LEAVING_DATE"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LEAVING_REASON"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("INSURANCE_NO"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            // Each of these combos stores the ID and shows the NAME from its DM_ lookup table.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("DEPARTMENT_ID"), this.DataObject.DataSet.Tables["DM_DEPARTMENT"], "NAME", "DEPARTMENT_ID", ComboComType.IDOnly, Convert.ToInt32("1") != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("BRANCH_ID"), this.DataObject.DataSet.Tables["DM_BRANCH"], "NAME", "BRANCH_ID", ComboComType.IDOnly, Convert.ToInt32("1") != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("EMPLOYEE_STATUS"), this.DataObject.DataSet.Tables["DM_EMPLOYEE_STATUS"], "NAME", "EMPLOYEE_STATUS", ComboComType.IDOnly, Convert.ToInt32("1") != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("POSITION_ID"), this.DataObject.DataSet.Tables["DM_POSITION"], "NAME", "POSITION_ID", ComboComType.IDOnly, Convert.ToInt32("1") != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("AREA_ID"), this.DataObject.DataSet.Tables["DM_AREA"], "NAME", "AREA_ID", ComboComType.IDOnly, Convert.ToInt32("1") != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DEPARTMENT_FROM"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("POSITION_FROM"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("EMPLOYEEGROUP_FROM"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("CONTRACT SIGNING"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("STRATING_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("PROBATION_SALARY_FROM"), "", "");
            // The time stamp is the only column shown with hours, minutes and seconds.
            this.grid.SetDateTimeColumn(this.DataObject.GetFieldInfo("TIME_STAMP"), "dd/MM/yyyy HH:mm:ss");
            DataRow matchedConfigRow = (DataRow)null;
            int columnPrecision = Convert.ToInt32("0");
            // A config row whose ACTIVE_YN is "Y" or "N" becomes a check column named by that
            // value and skips the rest of the loop; every other row becomes a number column.
            foreach (DataRow configRow in this.DataObject.DataSet.Tables["HR_A_SALARY_COLUMN_CONFIG"].Rows)
            {
                if ("Y".Equals(configRow["ACTIVE_YN"].ToString()) || "N".Equals(configRow["ACTIVE_YN"].ToString()))
                {
                    this.grid.SetCheckColumn(this.DataObject.GetFieldInfo(configRow["ACTIVE_YN"].ToString()));
                    if ("Y".Equals(configRow["ACTIVE_YN"].ToString()))
                        this.isShowPopup = Convert.ToInt32("1") != 0;
                    if ("N".Equals(configRow["ACTIVE_YN"].ToString()))
                        this.is_blocked = Convert.ToInt32("1") != 0;
                    continue;
                }
                // DataRowCollection.Find needs the table to have a primary key, and the key array
                // length must match its column count, here two.
                DataRowCollection rows = this.DataObject.DataSet.Tables["HR_A_SALARY_COLUMN_CONFIG"].Rows;
                object[] keyValues = new object[Convert.ToInt32("2")];
                keyValues[Convert.ToInt32("0")] = (object)configRow["ACTIVE_YN"].ToString();
                matchedConfigRow = rows.Find(keyValues);
                // The second argument to SetNumberColumn is -1 when Find returns no row, otherwise
                // the matched row's SALARY_COLUMN converted to int.
                columnPrecision = Convert.ToInt32("-1");
                if (matchedConfigRow != null)
                    columnPrecision = Convert.ToInt32(matchedConfigRow["SALARY_COLUMN"]);
                this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(configRow["ACTIVE_YN"].ToString()), columnPrecision);
                if ("Y".Equals(configRow["ACTIVE_YN"].ToString()))
                    this.isShowPopup = Convert.ToInt32("1") != 0;
                if ("N".Equals(configRow["ACTIVE_YN"].ToString()))
                    this.is_blocked = Convert.ToInt32("1") != 0;
            }
            // Only when both a "Y" and an "N" config row were seen are the debit setup and branch
            // tables loaded and the remittance, account and branch columns added.
            if (this.isShowPopup && this.is_blocked)
            {
                this.PrEmployeeSalaryBaseObj.LoadOtherDm("HR_A_DEBIT_SETUP_VIEW");
                this.PrEmployeeSalaryBaseObj.LoadOtherDm("HR_A_BRANCH");
                // Uses HR_A_DEBIT_SETUP_VIEW, which LoadOtherDm loaded two lines above, so the
                // order of these calls matters.
                this.grid.SetComboMultiColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("REMITTANCE_NAME"), this.PrEmployeeSalaryBaseObj.DataSet.Tables["HR_A_DEBIT_SETUP_VIEW"], "REMITTANCE_ID", "REMITTANCE_NAME", ComboComType.IDName, Convert.ToInt32("1") != 0);
                this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("ACCOUNT_NO"), Convert.ToInt32("1") != 0, Convert.ToInt32("0") != 0);
                this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("BRANCH_CODE"), Convert.ToInt32("1") != 0, Convert.ToInt32("0") != 0);
                this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("BRANCH_NAME"), Convert.ToInt32("0") != 0, Convert.ToInt32("1") != 0);
                this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("ACEQ"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
                this.grid.SetLookupTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("BRANCH_ID"));
            }
            // Audit and decision columns are set up for every type, whether or not the remittance
            // columns were added.
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("TIME_STAMP_OC"), Convert.ToInt32("0") != 0, Convert.ToInt32("1") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("COMPUTER_NAME"), Convert.ToInt32("0") != 0, Convert.ToInt32("1") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("OS_USER"), Convert.ToInt32("0") != 0, Convert.ToInt32("1") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("DOC_ID"), Convert.ToInt32("1") != 0, Convert.ToInt32("1") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("USER_ID"), Convert.ToInt32("1") != 0, Convert.ToInt32("1") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("USER_CODE"), Convert.ToInt32("1") != 0, Convert.ToInt32("1") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("DECISION_NO"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("DESCRIPTION"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("NOTE"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetDateColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("EFFECT_DATE_FOR"), "", "");
            this.grid.SetDateColumn(this.PrEmployeeSalaryBaseObj.GetFieldInfo("EFFECT_DATE_TO"), "", "");
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("GROUP_ID"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DEPARTMENT_ID"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_CODE"), Convert.ToInt32("0") != 0, Convert.ToInt32("0") != 0);
            // BindData comes after all column setup so every column definition is applied when
            // binding.
            this.grid.BindData();
            // A double click on a row opens that employee's salary edit list.
            this.grid.DoubleClick += new EventHandler(this.GridDoubleClick);
        }

        /// <summary>
        /// Hides the record-level toolbar items, leaving the grid for viewing, searching and the
        /// buttons above it.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.PreviousVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.ImportExcelVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // When EMPLOYEE_STATUS is visible, the grid is filtered to the default employee
            // status; a default of "X" gives the filter [EMPLOYEE_STATUS] = 'X'.
            if (this.grid.ViewGrid.Columns["EMPLOYEE_STATUS"].Visible)
            {
                this.grid.ViewGrid.Columns["EMPLOYEE_STATUS"].FilterInfo = new ColumnFilterInfo(ColumnFilterType.AutoFilter, (object)Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain), string.Format("[{0}] = '{1}'", (object)"EMPLOYEE_STATUS", (object)Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain)));
            }
            // Recomputes footer summaries so they match the filtered rows.
            this.grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Applies user rights and the stored column layout on top of the base layout.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Comma-separated names of the columns this user may not see, matched below against
            // each column Name with Functions.InList.
            string str1 = this._rSecUser["COLUMN_NAME_NOT_VISIBLE"].ToString();
            this.grid.ViewGrid.OptionsBehavior.Editable = Convert.ToInt32("1") != 0;
            // A false DELETE_YN disables the Popup and Appope buttons, makes the grid read-only
            // and hides the config toolbar item.
            if (!Convert.ToBoolean(this._rSecUser["DELETE_YN"]))
            {
                this.btnPopup.Enabled = Convert.ToInt32("0") != 0;
                this.btnAppope.Enabled = Convert.ToInt32("0") != 0;
                this.grid.ViewGrid.OptionsBehavior.Editable = Convert.ToInt32("0") != 0;
                this.ToolBar.ConfigVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = Convert.ToInt32("0") != 0;
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = Convert.ToInt32("1") != 0;
            // A header height of 37 leaves room for the wrapped captions drawn in
            // GridColumnHeaderCustomDraw.
            this.grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt32("37");
            // First pass sets each VisibleIndex from GetGridColumnVisibleIndex, keyed by form
            // Name, the view name and the field name, with the AbsoluteIndex also passed in; the
            // second loop then overwrites it with the stored column info.
            foreach (GridColumn column in this.grid.ViewGrid.Columns)
                column.VisibleIndex = this.GARRERIAMain.GridManager.GetGridColumnVisibleIndex(this.Name, "dbo.HR_V_EMPLOYEE_SALARY_BASE", column.FieldName, column.AbsoluteIndex);
            foreach (GridColumn gridColumn in this.grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo gridColumnInfo = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "dbo.HR_V_EMPLOYEE_SALARY_BASE", gridColumn.FieldName);
                gridColumn.VisibleIndex = gridColumnInfo.VisibleIndex;
                gridColumn.Width = gridColumnInfo.Width;
                gridColumn.OptionsColumn.AllowEdit = gridColumnInfo.Enabled;
                gridColumn.OptionsFilter.AllowFilter = gridColumnInfo.Filtered;
                // Salary config columns, whose field names start with "#PR_" or are exactly "Y" or
                // "N", take their caption from the config table, show the raw field name as
                // tooltip, and start hidden.
                if (gridColumn.FieldName.StartsWith("#PR_") || "Y".Equals(gridColumn.FieldName) || "N".Equals(gridColumn.FieldName))
                {
                    gridColumn.Caption = Pr_Salary_Column_Config.GetSalaryColumnName(this.PrEmployeeSalaryBaseObj.DataSet.Tables["HR_A_SALARY_COLUMN_CONFIG"], gridColumn.FieldName);
                    gridColumn.ToolTip = gridColumn.FieldName;
                    gridColumn.Visible = Convert.ToInt32("0") != 0;
                }
                else
                    gridColumn.Caption = gridColumnInfo.DisplayName;
                // Columns marked as fixed in the stored info are pinned on the left.
                gridColumn.Fixed = gridColumnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (gridColumnInfo.IsSum)
                    this.grid.SetSummary(gridColumn, gridColumnInfo.SumType);
                // Columns that implement IRequire also get the stored Require flag and an Info
                // background when it is required; in both branches columns listed in str1 are
                // hidden.
                if (!(gridColumn is IRequire require))
                {
                    if (Functions.InList(gridColumn.Name, str1))
                        gridColumn.Visible = Convert.ToInt32("0") != 0;
                }
                else
                {
                    require.Require = gridColumnInfo.Require;
                    if (require.Require)
                    {
                        gridColumn.AppearanceCell.BackColor = SystemColors.Info;
                        gridColumn.AppearanceCell.Options.UseBackColor = Convert.ToInt32("1") != 0;
                    }
                    if (Functions.InList(gridColumn.Name, str1))
                        gridColumn.Visible = Convert.ToInt32("0") != 0;
                }
            }
            // Japanese and Lao UIs switch the grid to a font that covers their script.
            if (this.GARRERIAMain.Language == Language.JP)
                this.grid.SetFont("Microsoft Sans Serif");
            if (this.GARRERIAMain.Language == Language.LAOS)
                this.grid.SetFont("Phetsarath OT");
            string employeeStatusDefault = Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain);
            // Sets the default status filter again here, since LayoutGrid may run separately from
            // LoadLayout.
            this.grid.ViewGrid.Columns["EMPLOYEE_STATUS"].FilterInfo = new ColumnFilterInfo(string.Format("[{0}] = '{1}'", (object)"EMPLOYEE_STATUS", (object)employeeStatusDefault), string.Empty, (object)employeeStatusDefault, ColumnFilterType.AutoFilter);
        }

        /// <summary>
        /// Left empty; the button states are set in LayoutGrid from the security row.
        /// </summary>
        public override void SetControls()
        {
        }

        /// <summary>
        /// Fetches the security row for reportOptionOne and keeps it in _rSecUser; a null row
        /// raises SC_CHECK_USER_ROLE_ERROR, otherwise the method returns true.
        /// </summary>
        private bool IsSecUserPrEmployeeSalaryBase()
        {
            this._rSecUser = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(this.GARRERIAMain, this.reportOptionOne);
            if (this._rSecUser == null)
                throw new GARRERIAException("SC_CHECK_USER_ROLE_ERROR", new object[]
                {
                    "SC_CHECK_USER_ROLE_ERROR",
                    "MAIN"
                });
            return Convert.ToInt32("1") != 0;
        }

        /// <summary>
        /// Clears both related ID fields first, so if reading the node fails they stay empty; only
        /// GARRERIAException is caught here, any other exception propagates.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                this.relIDField = string.Empty;
                this.parentRelIDField = string.Empty;
                base.FocusedNodeChanged(node);
                // Both values come from the data row behind the node: EMPLOYEE_ID through
                // RelTreeListIdField and DEPARTMENT_ID through ParentRelGridIdField.
                this.relIDField = ((DataRowView)((DevExpress.XtraTreeList.TreeList)this.TreeList).GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                this.parentRelIDField = ((DataRowView)((DevExpress.XtraTreeList.TreeList)this.TreeList).GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();
                // Resizes the row indicator to fit the current row count.
                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException((Exception)ex);
            }
        }

        /// <summary>
        /// Lets the painter draw the header with an empty caption, then draws the caption itself in
        /// the caption rectangle; a rectangle in DrawString wraps text, so long captions use the
        /// 37-pixel height and are trimmed at word boundaries with an ellipsis.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // A null column leaves the event unhandled, so that area keeps default drawing.
                if (e.Column == null)
                    return;
                this.grid.ViewGrid.ColumnPanelRowHeight = Convert.ToInt32("37");
                Rectangle captionRect = e.Info.CaptionRect;
                e.Info.Caption = "";
                e.Painter.DrawObject(e.Info);
                // Graphics state is saved and restored around the custom text so later header
                // drawing is unaffected; Handled stops the default caption from being drawn over
                // it.
                GraphicsState state = e.Graphics.Save();
                StringFormat format = new StringFormat();
                format.Trimming = StringTrimming.EllipsisWord;
                format.FormatFlags |= StringFormatFlags.FitBlackBox;
                format.FormatFlags |= StringFormatFlags.NoClip;
                e.Graphics.DrawString(e.Column.Caption, e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), (RectangleF)captionRect, format);
                e.Graphics.Restore(state);
                e.Handled = Convert.ToInt32("1") != 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes each validated value straight into the bound row and commits it through
        /// EndCurrentEdit and DataObject.EndEdit, so the data object holds the value at once.
        /// </summary>
        public override void GridValidatingCell(
          GridView gridview,
          BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                int focusedRowHandle1 = gridview.FocusedRowHandle;
                // Negative row handles are special rows such as the auto filter row; their values
                // are not written back.
                if (focusedRowHandle1 < Convert.ToInt32("0"))
                    return;
                BaseEdit activeEditor1 = gridview.ActiveEditor;
                // Only a date editor with a Tag set takes this path, where the value is written
                // and committed before EFFECT_DATE is read back.
                if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is DateEdit && activeEditor1 != null && activeEditor1.Tag != null && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= Convert.ToInt32("0"))
                {
                    GridColumn focusedColumn1 = gridview.FocusedColumn;
                    int focusedRowHandle2 = gridview.FocusedRowHandle;
                    this.grid.SetValue(focusedRowHandle2, focusedColumn1.FieldName, e.Value);
                    this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                    this.DataObject.EndEdit();
                    // For EFFECT_DATE, e.Value becomes that date plus SENIORITY_ALIGN months, and
                    // the lines below write it into the focused column; an effect date on the 15th
                    // with SENIORITY_ALIGN 6 gives the 15th six months later.
                    if ("EFFECT_DATE".Equals(focusedColumn1.FieldName.ToUpper()))
                    {
                        int seniorityMonths = Convert.ToInt32(this.grid.GetValue(focusedRowHandle2, "SENIORITY_ALIGN"));
                        DateTime effectDate = Convert.ToDateTime(this.grid.GetValue(focusedRowHandle2, "EFFECT_DATE"));
                        e.Value = (object)effectDate.AddMonths(seniorityMonths);
                    }
                }
                GridColumn focusedColumn = gridview.FocusedColumn;
                this.grid.SetValue(focusedRowHandle1, focusedColumn.FieldName, e.Value);
                this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember].EndCurrentEdit();
                this.DataObject.EndEdit();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException((Exception)ex);
            }
        }

        /// <summary>
        /// Opens the edit list for the focused employee, with its ID and code in the title, reloads
        /// when the dialog returns OK, and restores the focused row afterwards; any exception is
        /// shown as a message.
        /// </summary>
        private void GridDoubleClick(object sender, EventArgs e)
        {
            try
            {
                string employeeId = ((ColumnView)this.grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                string employeeCode = ((ColumnView)this.grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_CODE").ToString();
                int focusedRowHandle = ((ColumnView)this.grid.ViewGrid).FocusedRowHandle;
                FrmPr_Employee_Salary_Base_EditList frmEditList = new FrmPr_Employee_Salary_Base_EditList(this.GARRERIAMain, Convert.ToInt32("1") != 0, this.reportOptionOne, employeeId, Convert.ToInt32("1") != 0, this.is_Setup_Manner);
                string originalTitle = frmEditList.Text;
                frmEditList.Text = originalTitle + " - [" + employeeId + "] " + employeeCode;
                if (frmEditList.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
                // Resets the dialog title to its original text once the dialog is closed.
                frmEditList.Text = originalTitle;
                ((ColumnView)this.grid.ViewGrid).FocusedRowHandle = focusedRowHandle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Form types for dictionary lookups are resolved by table name through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return ShareUI.Common.GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// For a typed form, a filter is built from the timekeeping type and its two out values are
        /// discarded; an empty reportOptionOne passes an empty filter. The data is reloaded only
        /// when the edit dialog returns OK.
        /// </summary>
        private void btnPopup_Click(object sender, EventArgs e)
        {
            string timekeepingFilter = string.Empty;
            if (this.reportOptionOne != string.Empty)
                timekeepingFilter = Pr_Timekeeping_Type.Get_Filter_From_TimeKeeping_Type(this.GARRERIAMain, this.reportOptionOne, out string _, out string _);
            FrmPr_Employee_Salary_Base_Edit frmEdit = new FrmPr_Employee_Salary_Base_Edit(this.GARRERIAMain, Convert.ToInt32("1") != 0, this.reportOptionOne, timekeepingFilter, this.is_Setup_Manner);
            if (frmEdit.ShowDialog() != DialogResult.OK)
                return;
            this.LoadData();
        }

        /// <summary>
        /// Passes straight to the base closing logic.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) => base.OnClosing(e);

        /// <summary>
        /// Opens the edit list for all employees, with an empty employee ID, false flags and
        /// "[ALL]" in the title, and reloads when it returns OK.
        /// </summary>
        private void btnAppope_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPr_Employee_Salary_Base_EditList frmEditList = new FrmPr_Employee_Salary_Base_EditList(this.GARRERIAMain, Convert.ToInt32("0") != 0, this.reportOptionOne, string.Empty, Convert.ToInt32("0") != 0, this.is_Setup_Manner);
                string originalTitle = frmEditList.Text;
                frmEditList.Text = originalTitle + " - [ALL]";
                if (frmEditList.ShowDialog() == DialogResult.OK)
                {
                    this.LoadData();
                }
                frmEditList.Text = originalTitle;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the mapping dialog for the focused employee; its result is not used and the grid
        /// is not reloaded.
        /// </summary>
        private void btnDeclare_Click(object sender, EventArgs e)
        {
            try
            {
                string employeeId = ((ColumnView)this.grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                string employeeCode = ((ColumnView)this.grid.ViewGrid).GetFocusedRowCellValue("EMPLOYEE_CODE").ToString();
                DialogResult dialogResult = new FrmHr_Employee_Mapping(this.GARRERIAMain, this.reportOptionOne, employeeId, employeeCode).ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Takes the chosen date as the new effective date limit and reloads; a date that cannot be
        /// converted is shown as an error and _MaxDate stays unchanged.
        /// </summary>
        private void btnEffective_date_Click(object sender, EventArgs e)
        {
            try
            {
                this._MaxDate = Convert.ToDateTime(this.dtSearchDate.DateTime.EditValue);
                this.LoadData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the Popup, Appope and Declare buttons sit at the right of groupTop, and
        /// the date picker and Search button at its left; Name and Text set here are later extended
        /// by the typed constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base));
            this.btnPopup = new GARRERIAButton();
            this.btnAppope = new GARRERIAButton();
            this.btnDeclare = new GARRERIAButton();
            this.dtSearchDate = new GARRERIADateCom();
            this.btnEffective_date = new GARRERIAButton();
            ((ISupportInitialize)this.groupGrid).BeginInit();
            this.groupGrid.SuspendLayout();
            ((ISupportInitialize)this.groupBox).BeginInit();
            ((ISupportInitialize)this.groupTop).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = Convert.ToInt32("1") != 0;
            this.groupGrid.Location = new Point(Convert.ToInt32("0"), Convert.ToInt32("33"));
            this.groupGrid.Margin = new Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.groupGrid.Size = new Size(Convert.ToInt32("1338"), Convert.ToInt32("308"));
            this.groupBox.BorderStyle = BorderStyles.NoBorder;
            this.groupBox.Margin = new Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.groupBox.Size = new Size(Convert.ToInt32("1338"), Convert.ToInt32("622"));
            this.split.Margin = new Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.split.Size = new Size(Convert.ToInt32("1338"), Convert.ToInt32("622"));
            this.groupTop.Appearance.BackColor = SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = Convert.ToInt32("1") != 0;
            this.groupTop.Controls.Add((Control)this.btnEffective_date);
            this.groupTop.Controls.Add((Control)this.dtSearchDate);
            this.groupTop.Controls.Add((Control)this.btnDeclare);
            this.groupTop.Controls.Add((Control)this.btnAppope);
            this.groupTop.Controls.Add((Control)this.btnPopup);
            this.groupTop.Margin = new Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.groupTop.Size = new Size(Convert.ToInt32("1338"), Convert.ToInt32("57"));
            this.btnPopup.HelpText = "";
            this.btnPopup.Image = (Image)resources.GetObject("btnPopup.Image");
            this.btnPopup.Location = new Point(Convert.ToInt32("1154"), Convert.ToInt32("7"));
            this.btnPopup.Margin = new Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.btnPopup.Name = "btnPopup";
            this.btnPopup.Size = new Size(Convert.ToInt32("91"), Convert.ToInt32("41"));
            this.btnPopup.TabIndex = Convert.ToInt32("0");
            this.btnPopup.Text = "Popup";
            this.btnPopup.ToolTip = "Popup";
            this.btnPopup.Click += new EventHandler(this.btnPopup_Click);
            this.btnAppope.HelpText = "";
            this.btnAppope.Image = (Image)resources.GetObject("btnAppope.Image");
            this.btnAppope.Location = new Point(Convert.ToInt32("1060"), Convert.ToInt32("7"));
            this.btnAppope.Margin = new Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.btnAppope.Name = "btnAppope";
            this.btnAppope.Size = new Size(Convert.ToInt32("91"), Convert.ToInt32("41"));
            this.btnAppope.TabIndex = Convert.ToInt32("1");
            this.btnAppope.Text = "Appoinment";
            this.btnAppope.ToolTip = "Appoinment";
            this.btnAppope.Click += new EventHandler(this.btnAppope_Click);
            this.btnDeclare.HelpText = "";
            this.btnDeclare.Image = (Image)resources.GetObject("btnDeclare.Image");
            this.btnDeclare.Location = new Point(Convert.ToInt32("966"), Convert.ToInt32("7"));
            this.btnDeclare.Margin = new Padding(Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"), Convert.ToInt32("3"));
            this.btnDeclare.Name = "btnDeclare";
            this.btnDeclare.Size = new Size(Convert.ToInt32("91"), Convert.ToInt32("41"));
            this.btnDeclare.TabIndex = Convert.ToInt32("2");
            this.btnDeclare.Text = "Assignment";
            this.btnDeclare.ToolTip = "Assignment";
            this.btnDeclare.Click += new EventHandler(this.btnDeclare_Click);
            this.dtSearchDate.DisableBackColor = Color.WhiteSmoke;
            this.dtSearchDate.HelpText = "";
            this.dtSearchDate.IsChanged = Convert.ToInt32("0") != 0;
            this.dtSearchDate.LabelLength = Convert.ToInt32("100");
            this.dtSearchDate.LabelText = "Effective Date:";
            this.dtSearchDate.Location = new Point(Convert.ToInt32("14"), Convert.ToInt32("10"));
            this.dtSearchDate.Name = "dtSearchDate";
            this.dtSearchDate.Size = new Size(Convert.ToInt32("239"), Convert.ToInt32("35"));
            this.dtSearchDate.TabIndex = Convert.ToInt32("4");
            this.dtSearchDate.Text = "Effective Date:";
            this.btnEffective_date.HelpText = "";
            this.btnEffective_date.Image = (Image)resources.GetObject("btnEffective_date.Image");
            this.btnEffective_date.Location = new Point(Convert.ToInt32("260"), Convert.ToInt32("7"));
            this.btnEffective_date.Margin = new Padding(Convert.ToInt32("3"));
            this.btnEffective_date.Name = "btnEffective_date";
            this.btnEffective_date.Size = new Size(Convert.ToInt32("91"), Convert.ToInt32("41"));
            this.btnEffective_date.TabIndex = Convert.ToInt32("3");
            this.btnEffective_date.Text = "Search";
            this.btnEffective_date.ToolTip = "Search Effective Date";
            this.btnEffective_date.Click += new EventHandler(this.btnEffective_date_Click);
            this.AutoScaleDimensions = new SizeF((float)Convert.ToInt32("8"), (float)Convert.ToInt32("16"));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(Convert.ToInt32("1346"), Convert.ToInt32("678"));
            this.Margin = new Padding(Convert.ToInt32("4"), Convert.ToInt32("3"), Convert.ToInt32("4"), Convert.ToInt32("3"));
            this.Name = "FrmPr_Employee_Salary_Base";
            this.Text = "FrmPr_Employee_Salary_Base";
            ((ISupportInitialize)this.groupGrid).EndInit();
            this.groupGrid.ResumeLayout(Convert.ToInt32("0") != 0);
            ((ISupportInitialize)this.groupBox).EndInit();
            ((ISupportInitialize)this.groupTop).EndInit();
            this.groupTop.ResumeLayout(Convert.ToInt32("0") != 0);
            this.ResumeLayout(Convert.ToInt32("0") != 0);
        }
    }
}
