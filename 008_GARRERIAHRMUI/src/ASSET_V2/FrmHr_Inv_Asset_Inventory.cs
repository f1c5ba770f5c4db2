/*
 * Shows an HR asset list in a grid, optionally beside a tree of asset groups, with balance and
 * reserve-inventory figures that can be loaded per department. Each constructor follows the same
 * sequence: InitializeComponent creates the bottom-panel controls, BindGrid maps data-object
 * fields to grid columns, optional tree binding links tree nodes to grid rows through GROUP_ID,
 * and ConfigAction and LoadLayout finish the setup. LoadData decides how the Dm_Hr_Asset data
 * object is built. Outside LIST mode it filters by a list of asset types read from the database.
 * The fields _showBalance, _showReserveInventory and _departmentId are shared by the constructors,
 * LayoutGrid and the department combo handler, which zeroes and reloads the figures when the
 * department changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.ASSET_V2;
using GARRERIA.ShareUI.Common;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.XtraTreeList.Nodes;

using DevExpress.Utils;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.HRMUI.ASSET_V2
{
    /// <summary>
    /// Extends FrmDataList, which supplies the grid, TreeList, DataObject, Mode, FilterValue and
    /// the panels that this class configures.
    /// </summary>
    public class FrmHr_Inv_Asset_Inventory : GARRERIA.Base.Forms.FrmDataList
    {
        private GARRERIA.Base.Controls.GARRERIAButton btnAdvanceSearch;
        private System.ComponentModel.Container components;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboDepartment;

        /// <summary>
        /// When true, LayoutGrid shows the BALANCE column, and each department change zeroes and
        /// reloads the three balance columns.
        /// </summary>
        private bool _showBalance;
        /// <summary>
        /// When true, LayoutGrid shows RESERVE_INVENTORY, and each department change reloads it.
        /// </summary>
        private bool _showReserveInventory;
        /// <summary>
        /// Comma-separated asset-type ids built by LoadAssetTypeCondition and passed to Dm_Hr_Asset
        /// outside LIST mode; it starts empty.
        /// </summary>
        private string _assetTypeIds = string.Empty;
        /// <summary>
        /// Department key passed to the balance and reserve loaders; "-1" is used when no specific
        /// department applies, either because the combo has no rows or because the chosen item's Id
        /// is "0".
        /// </summary>
        private string _departmentId = "-1";

        public FrmHr_Inv_Asset_Inventory(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Inv_Asset_Inventory")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Same setup as the plain constructor, then replaces the data object's condition with
        /// mCondition and reloads, so the grid holds only the matching rows.
        /// </summary>
        public FrmHr_Inv_Asset_Inventory(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string mCondition, bool showdialog)
            : base(ftsmain, "Hr_Inv_Asset_Inventory", showdialog)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

            base.DataObject.Condittion = mCondition;
            base.DataObject.LoadData();
        }

        /// <summary>
        /// Always binds and configures the tree list, unlike the two overloads below, which do so
        /// only when showtreelist is true.
        /// </summary>
        public FrmHr_Inv_Asset_Inventory(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool showtreelist)
            : base(
                ftsmain,
                "Hr_Inv_Asset_Inventory",
                true,
                showtreelist)
        {
            InitializeComponent();
            BindGrid();
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            ConfigViewTreeList();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Adds department-based balances: the flag is kept for LayoutGrid and the combo handler,
        /// and the combo is filled and wired after layout.
        /// </summary>
        public FrmHr_Inv_Asset_Inventory(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool showtreelist, bool showbalance)
            : base(
                ftsmain,
                "Hr_Inv_Asset_Inventory",
                true,
                showtreelist)
        {
            InitializeComponent();
            _showBalance = showbalance;
            BindGrid();
            ConfigGrid();

            if (showtreelist)
            {
                BindTreeList();
                ConfigTreeList();
                ConfigViewTreeList();
            }
            ConfigAction();
            LoadLayout();

            // Fills the combo from the Hr_Div_Department table of the data object's dataset,
            // showing DIV_DEPARTMENT_NAME and keyed by DIV_DEPARTMENT_ID.
            cboDepartment.SetNameID(
                base.DataObject.DataSet.Tables["Hr_Div_Department"],
                "DIV_DEPARTMENT_ID",
                "DIV_DEPARTMENT_NAME",
                true);
            cboDepartment.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(
                cboDepartment_ComboChange);
            // InitializeComponent leaves the combo hidden, so this branch runs only if something
            // since then made it visible; otherwise balances load with no department argument.
            if (cboDepartment.Visible)
            {
                // Keeps SelectedIndex = 0 from being set on an empty combo; with no departments,
                // _departmentId stays "-1".
                if (base.DataObject.DataSet.Tables["Hr_Div_Department"].Rows.Count > 0)
                {
                    cboDepartment.ComboBox.SelectedIndex = 0;
                    // Builds the key from the first item's Id between fixed text, in the same
                    // format that cboDepartment_ComboChange uses.
                    _departmentId = "DefaultDepartmentID"
                        + ((ItemCombobox)cboDepartment.ComboBox.SelectedItem).Id.ToString()
                        + "-1";
                }
                if (showbalance)
                {
                    ((Dm_Hr_Asset)base.DataObject).LoadCurrentBalance(
                        _departmentId);
                }
            }
            else if (showbalance)
            {
                ((Dm_Hr_Asset)base.DataObject).LoadCurrentBalance();
            }
        }

        /// <summary>
        /// Extends the balance overload with reserve inventory, following the same visible-combo
        /// and hidden-combo branches.
        /// </summary>
        public FrmHr_Inv_Asset_Inventory(
            GARRERIA.Base.Systems.GARRERIAMain ftsmain,
            bool showtreelist,
            bool showbalance,
            bool showreserveinventory,
            bool showunderlimit)
            : base(
                ftsmain,
                "Hr_Inv_Asset_Inventory",
                true,
                showtreelist)
        {
            InitializeComponent();
            _showBalance = showbalance;
            _showReserveInventory = showreserveinventory;
            BindGrid();
            ConfigGrid();

            if (showtreelist)
            {
                BindTreeList();
                ConfigTreeList();
                ConfigViewTreeList();
            }
            ConfigAction();
            LoadLayout();
            cboDepartment.SetNameID(
                base.DataObject.DataSet.Tables["Hr_Div_Department"],
                "DIV_DEPARTMENT_ID",
                "DIV_DEPARTMENT_NAME",
                true);
            cboDepartment.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(
                cboDepartment_ComboChange);
            if (cboDepartment.Visible)
            {
                if (base.DataObject.DataSet.Tables["Hr_Div_Department"].Rows.Count > 0)
                {
                    cboDepartment.ComboBox.SelectedIndex = 0;
                    _departmentId = "DefaultDepartmentID"
                        + ((ItemCombobox)cboDepartment.ComboBox.SelectedItem).Id.ToString()
                        + "-1";
                }
                if (showbalance)
                {
                    ((Dm_Hr_Asset)base.DataObject).LoadCurrentBalance(
                        _departmentId);
                }
                if (showreserveinventory)
                {
                    ((Dm_Hr_Asset)base.DataObject).LoadReserveInventory(
                        _departmentId);
                }
            }
            else
            {
                if (showbalance)
                {
                    ((Dm_Hr_Asset)base.DataObject).LoadCurrentBalance();
                }
                // With the combo hidden, reserve inventory is loaded for "-1" explicitly, whereas
                // LoadCurrentBalance is called with no argument.
                if (showreserveinventory)
                {
                    ((Dm_Hr_Asset)base.DataObject).LoadReserveInventory("-1");
                }
            }
        }


        /// <summary>
        /// Picker form bound to a caller-supplied dataset and table, with the condition,
        /// preselected value and allowempty forwarded to the base form.
        /// </summary>
        public FrmHr_Inv_Asset_Inventory(
            GARRERIA.Base.Systems.GARRERIAMain ftsmain,
            System.Data.DataSet ds,
            string tablename,
            string condition,
            string val,
            bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmHr_Inv_Asset_Inventory(
            GARRERIA.Base.Systems.GARRERIAMain ftsmain,
            System.Data.DataSet ds,
            string tablename,
            string condition,
            string val,
            bool allowempty,
            bool ismultiplefilter)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            // Focuses the first row, so a row is current even before any filter applies.
            grid.ViewGrid.FocusedRowHandle = 0;
            // FilterValue is appended directly after the field name, so it must carry its own
            // operator and operand; nothing is filtered when it is empty or ismultiplefilter is
            // false.
            if (string.Empty != base.FilterValue && ismultiplefilter)
            {
                grid.ViewGrid.Columns["ASSET_ID"].FilterInfo =
                    new ColumnFilterInfo(
                        "[DIV_DEPARTMENT_ID] " + this.FilterValue,
                        string.Empty,
                        this.FilterValue,
                        ColumnFilterType.Custom);
            }
        }


        /// <summary>
        /// Sets LIST mode, which LoadData and CreateCustomizationForm both check, and opens the
        /// form as an MDI child of the main form held by Resources.MainFormHolder.
        /// </summary>
        public FrmHr_Inv_Asset_Inventory(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "Dm_Org_Warehouse", condition)
        {
            InitializeComponent();
            this.Mode = ListMode.LIST;
            this.MdiParent = global::Resources.MainFormHolder.MainForm;
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Makes the tree read-only, turns off its column and footer menus and stripes its rows;
        /// RootValue "-1" places nodes whose parent value is "-1" at the top level.
        /// </summary>
        private void ConfigViewTreeList()
        {
            base.TreeList.OptionsBehavior.Editable = false;
            base.TreeList.RootValue = "-1";
            base.TreeList.OptionsMenu.EnableColumnMenu = false;
            base.TreeList.OptionsMenu.EnableFooterMenu = false;
            base.TreeList.OptionsView.EnableAppearanceEvenRow = true;
            base.TreeList.OptionsView.EnableAppearanceOddRow = true;
        }

        /// <summary>
        /// Places the advance-search button and the department combo in the bottom panel, leaves
        /// the combo hidden and wires both event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdvanceSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboDepartment = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.toolbar.Size = new System.Drawing.Size(1189, 28);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(995, 471);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1191, 520);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnAdvanceSearch);
            this.palBottom.Controls.Add(this.cboDepartment);
            this.palBottom.Location = new System.Drawing.Point(0, 474);
            this.palBottom.Margin = new System.Windows.Forms.Padding(4);
            this.palBottom.Size = new System.Drawing.Size(995, 46);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(995, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(4);
            this.palRight.Size = new System.Drawing.Size(196, 520);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(991, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(4);
            this.splitRight.Size = new System.Drawing.Size(4, 520);
            // 
            // btnAdvanceSearch
            // 
            this.btnAdvanceSearch.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnAdvanceSearch.Appearance.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.btnAdvanceSearch.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnAdvanceSearch.Appearance.Options.UseBackColor = true;
            this.btnAdvanceSearch.Appearance.Options.UseFont = true;
            this.btnAdvanceSearch.Appearance.Options.UseForeColor = true;
            this.btnAdvanceSearch.HelpText = "";
            this.btnAdvanceSearch.Location = new System.Drawing.Point(13, 20);
            this.btnAdvanceSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdvanceSearch.Name = "btnAdvanceSearch";
            this.btnAdvanceSearch.Size = new System.Drawing.Size(194, 26);
            this.btnAdvanceSearch.TabIndex = 0;
            this.btnAdvanceSearch.Text = "Lọc dánh sách bằng điều kiện tùy chọn";
            this.btnAdvanceSearch.Click += new System.EventHandler(this.btnAdvanceSearch_Click);
            // 
            // cboDepartment
            // 
            this.cboDepartment.BackColor = System.Drawing.Color.Transparent;
            this.cboDepartment.HelpText = "";
            this.cboDepartment.LabelText = "Bố phận";
            this.cboDepartment.Location = new System.Drawing.Point(218, 20);
            this.cboDepartment.Margin = new System.Windows.Forms.Padding(4);
            this.cboDepartment.Name = "cboDepartment";
            this.cboDepartment.Size = new System.Drawing.Size(183, 26);
            this.cboDepartment.TabIndex = 2;
            this.cboDepartment.Text = "Bố phận";
            this.cboDepartment.Visible = false;
            this.cboDepartment.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDepartment_ComboChange);
            // 
            // FrmHr_Inv_Asset_Inventory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1189, 520);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmHr_Inv_Asset_Inventory";
            this.Text = "FrmHr_Inv_Asset_Inventory";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }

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

        #region "Data Section"

        /// <summary>
        /// Runs the material-asset-type query and appends each ASSET_TYPE_ID outside the excluded
        /// set to _assetTypeIds.
        /// </summary>
        private void LoadAssetTypeCondition()
        {
            string _matertial_asset_type = GARRERIA.HRMBusiness.AsTc.CommandText.Instance.GetCommandText(GARRERIA.HRMBusiness.AsTc.CommandText.SHOW_TABLE_MATERIAL_ASSET_TYPE);
            DataTable _table_material_asset_type = base.GARRERIAMain.DbMain.LoadDataTable(
                                                    base.GARRERIAMain.DbMain.GetSqlStringCommand(_matertial_asset_type),
                                                    "Hr_Asc_Material_Asset_Type");
            foreach (DataRow _row in _table_material_asset_type.Rows)
            {
                // The comparison is exact and case-sensitive on the untrimmed value, so an id that
                // differs only by padding or case is kept.
                if (_row["ASSET_TYPE_ID"].ToString() != "BALANCE" &&
                    _row["ASSET_TYPE_ID"].ToString() != "RESERVE_INVENTORY" &&
                    _row["ASSET_TYPE_ID"].ToString() != "TASK" &&
                    _row["ASSET_TYPE_ID"].ToString() != "SERVICE" &&
                    _row["ASSET_TYPE_ID"].ToString() != "PRODUCT_SALE" &&
                    _row["ASSET_TYPE_ID"].ToString() != "RETAI_PRODUCT" &&
                    _row["ASSET_TYPE_ID"].ToString() != "PRODUCT_FOR_HOUSE" &&
                    _row["ASSET_TYPE_ID"].ToString() != "TASK_INTERNAL" &&
                    _row["ASSET_TYPE_ID"].ToString() != "SERVICE_INTERNAL")
                {
                    _assetTypeIds = _assetTypeIds + ",'" + _row["ASSET_TYPE_ID"].ToString().Trim();
                }
            }
            // Each append starts with a comma, so the first character is dropped; when no type
            // qualifies, the string stays empty and Substring(1) is skipped, since it would throw
            // on an empty string.
            if (_assetTypeIds != string.Empty)
            {
                _assetTypeIds = _assetTypeIds.Substring(1);
            }
        }

        /// <summary>
        /// Rebuilds the asset-type list first, because the non-LIST branch passes it to the
        /// Dm_Hr_Asset constructor.
        /// </summary>
        public override void LoadData()
        {
            LoadAssetTypeCondition();

            if (base.Mode == ListMode.LIST)
            {
                // LIST mode reuses the base form's dataset and condition instead of the asset-type
                // filter.
                base.DataObject = new Dm_Hr_Asset(base.GARRERIAMain, base.DataSet, base.Condition);
            }
            else
            {
                base.DataObject = new Dm_Hr_Asset(base.GARRERIAMain, string.Empty, _assetTypeIds);
            }
        }

        /// <summary>
        /// BindGrid reads base.DataObject, so the data object must exist before any constructor
        /// calls it.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(base.DataObject.DataSet, base.DataObject.DataTable, base.DataObject.TableName);
            grid.SetIDTextColumn(base.DataObject.GetFieldInfo("ASSET_ID"));
            grid.SetTextColumnAdvanceSearch(base.DataObject.GetFieldInfo("ASSET_NAME"), true, base.GARRERIAMain.UseAdvanceFilter);
            // GROUP_ID is shown as a name-only combo over the GROUP_NAME values of the asset-type
            // table.
            grid.SetComboMultiColumn(
                base.DataObject.GetFieldInfo("GROUP_ID"),
                base.DataObject.DataSet.Tables["Hr_Asc_Material_Asset_Type"],
                "GROUP_NAME",
                "GROUP_ID",
                ComboComType.NameOnly,
                true);


            grid.SetTextColumn(base.DataObject.GetFieldInfo("BARCODE"), true, false);


            // Both currency fields use Dm_Currency as their list and show the currency id itself
            // as the text.
            grid.SetComboMultiColumn(
                base.DataObject.GetFieldInfo("CURRENCY_ID"),
                base.DataObject.DataSet.Tables["Dm_Currency"],
                "CURRENCY_ID",
                "CURRENCY_ID",
                ComboComType.NameOnly,
                true);
            grid.SetComboMultiColumn(
                base.DataObject.GetFieldInfo("CURRENCY"),
                base.DataObject.DataSet.Tables["Dm_Currency"],
                "CURRENCY_ID",
                "CURRENCY_ID",
                ComboComType.NameOnly,
                true);


            grid.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_ID"), true, true);
            grid.SetTextColumn(base.DataObject.GetFieldInfo("MATERIAL_NAME"), true, true);
            grid.SetCheckColumn(base.DataObject.GetFieldInfo("IS_SERIAL"));
            grid.SetTextColumn(base.DataObject.GetFieldInfo("UNIT"), true, true);
            // LayoutGrid and the department handler refer to these balance columns by name; they
            // are formatted with base.GARRERIAMain.TPSL.
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("BALANCE"), base.GARRERIAMain.TPSL);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("AP_BALANCE"), base.GARRERIAMain.TPSL);
            grid.SetNumberColumn(base.DataObject.GetFieldInfo("WAREHOUSE_BALANCE"), base.GARRERIAMain.TPSL);

            // Binds the data only after every column has been configured.
            grid.BindData();
        }

        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }

        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        #endregion

        #region "Method Section"

        /// <summary>
        /// Lets the base layout run first and then overrides the visibility; each null check keeps
        /// a column missing from the data table from raising an exception.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            if (_showBalance)
            {
                if (grid.ViewGrid.Columns["BALANCE"] != null)
                {
                    grid.ViewGrid.Columns["BALANCE"].Visible = true;
                }
            }
            else
            {
                if (grid.ViewGrid.Columns["BALANCE"] != null)
                {
                    grid.ViewGrid.Columns["BALANCE"].Visible = false;
                }
            }

            if (_showReserveInventory)
            {
                if (grid.ViewGrid.Columns["RESERVE_INVENTORY"] != null)
                {
                    grid.ViewGrid.Columns["RESERVE_INVENTORY"].Visible = true;
                }
            }
            else
            {
                if (grid.ViewGrid.Columns["RESERVE_INVENTORY"] != null)
                {
                    grid.ViewGrid.Columns["RESERVE_INVENTORY"].Visible = false;
                }
            }
            // When the system variable "Setting" equals "ASSET_CODE", hides the invoice, currency,
            // material, dimension, image, sound and note columns.
            if (base.GARRERIAMain.SystemVars.GetSystemVar("Setting").ToString() == "ASSET_CODE")
            {
                if (grid.ViewGrid.Columns["INVOICE_BALANCE"] != null)
                {
                    grid.ViewGrid.Columns["INVOICE_BALANCE"].Visible = false;
                }
                if (grid.ViewGrid.Columns["TAXED_INVOICE_BALANCE"] != null)
                {
                    grid.ViewGrid.Columns["TAXED_INVOICE_BALANCE"].Visible = false;
                }
                if (grid.ViewGrid.Columns["CURRENCY"] != null)
                {
                    grid.ViewGrid.Columns["CURRENCY"].Visible = false;
                }
                if (grid.ViewGrid.Columns["MATERIAL_ID"] != null)
                {
                    grid.ViewGrid.Columns["MATERIAL_ID"].Visible = false;
                }
                if (grid.ViewGrid.Columns["DIM_DIMENSION"] != null)
                {
                    grid.ViewGrid.Columns["DIM_DIMENSION"].Visible = false;
                }
                if (grid.ViewGrid.Columns["IMAGE"] != null)
                {
                    grid.ViewGrid.Columns["IMAGE"].Visible = false;
                }
                if (grid.ViewGrid.Columns["URLSOUND"] != null)
                {
                    grid.ViewGrid.Columns["URLSOUND"].Visible = false;
                }
                if (grid.ViewGrid.Columns["NOTE"] != null)
                {
                    grid.ViewGrid.Columns["NOTE"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds the tree from Dm_Acc_Group_Category, with nodes keyed by GROUP_ID and nested
        /// under PARENT_ID.
        /// </summary>
        public override void BindTreeList()
        {
            base.TreeList.Visible = true;

            base.TreeList.CreateTreeList(
                base.DataObject.DataSet.Tables["Dm_Acc_Group_Category"],
                "GROUP_ID",
                "PARENT_ID");

            base.TreeList.SetTextColumn(base.DataObject.GetFieldInfo("GROUP_ID"), true);
            base.TreeList.SetTextColumn(base.DataObject.GetFieldInfo("GROUP_NAME"), true);
            base.TreeList.SetTextColumn(base.DataObject.GetFieldInfo("PARENT_ID"), true);

            base.TreeList.BindData();
            base.ClearFilter = true;

            // These names tell the base form which tree field and which grid fields link a
            // selected node to the grid rows and their parent.
            base.RelTreeListIdField = "GROUP_ID";
            base.RelGridIdField = "GROUP_ID";
            base.ParentRelGridIdField = "PARENT_ID";

            // Moves GROUP_NAME to the first position only when more than one column exists.
            if (base.TreeList.Columns.Count > 1)
            {
                base.TreeList.Columns["GROUP_NAME"].VisibleIndex = 0;
            }
        }

        /// <summary>
        /// Checks that ASSET_ID exists, that a row is focused and that Dm_Organization_Mapping
        /// returns a warehouse id, returning early when it is empty; any exception goes to the
        /// exception manager.
        /// </summary>
        private void btnAdvanceSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (base.DataObject.DataTable.Columns.IndexOf("ASSET_ID") >= 0)
                {
                    DataRow row = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    if (row != null)
                    {
                        if (Dm_Organization_Mapping.GetWarehouseID(base.GARRERIAMain) == string.Empty)
                        {
                            return;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private string FormatDate(System.DateTime date)
        {
            string _year = date.Year.ToString();
            string _month = date.Month.ToString();
            string _day = date.Day.ToString();
            if (_month.Length == 1)
            {
                _month = "-1" + _month;
            }
            if (_day.Length == 1)
            {
                _day = "-1" + _day;
            }
            string[] ret = new string[5];
            ret[0] = _day;
            ret[1] = "-";
            ret[2] = _month;
            ret[3] = "-";
            ret[4] = _year;
            return string.Concat(ret);
        }

        #endregion "Method Section"

        #region "Events section"

        /// <summary>
        /// LIST mode uses the base form, tree mode gets a grid-only customization form, and any
        /// other case rebuilds the grid and hands it to the form together with the tree.
        /// </summary>
        protected override GARRERIA.Base.Forms.CustomizationForm CreateCustomizationForm(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            if (this.Mode == ListMode.LIST)
            {
                return base.CreateCustomizationForm(ftsmain);
            }
            if (base.ShowTreeList)
            {
                return new GARRERIA.Base.Forms.CustomizationForm(this, grid, ftsmain);
            }
            // Loads an empty data set and clears and rebinds the columns before the layout is
            // reapplied, so the customization form gets a freshly built column set.
            LoadEmptyData();
            grid.ViewGrid.Columns.Clear();
            BindGrid();
            LayoutGrid();
            return new GARRERIA.Base.Forms.CustomizationForm(this, grid, base.TreeList, ftsmain);
        }

        private void LoadEmptyData()
        {
            base.DataObject.LoadEmptyData();
        }

        /// <summary>
        /// Recomputes the department key from the new selection, then refreshes whichever figures
        /// the form was opened to show.
        /// </summary>
        private void cboDepartment_ComboChange(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // Item Id "0" stands for no specific department and maps to "-1"; any other Id is
                // wrapped in the same fixed text the constructors use.
                if (((ItemCombobox)cboDepartment.ComboBox.SelectedItem).Id.ToString() == "0")
                {
                    _departmentId = "-1";
                }
                else
                {
                    _departmentId = "DefaultDepartmentID"
                        + ((ItemCombobox)cboDepartment.ComboBox.SelectedItem).Id.ToString()
                        + "-1";
                }
                if (_showBalance)
                {
                    // Sets every row's balances to zero before reloading, so a row that the reload
                    // leaves untouched shows zero rather than the previous department's figures.
                    foreach (DataRow _row in base.DataObject.DataTable.Rows)
                    {
                        _row["BALANCE"] = 0;
                        _row["AP_BALANCE"] = 0;
                        _row["WAREHOUSE_BALANCE"] = 0;
                    }
                    ((Dm_Hr_Asset)base.DataObject).LoadCurrentBalance(_departmentId);
                }
                if (_showReserveInventory)
                {
                    ((Dm_Hr_Asset)base.DataObject).LoadReserveInventory(_departmentId);
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion "Events section"
    }
}
