/*
 * Base WinForms form that shows a read-only list grid next to an optional left-docked tree list,
 * where focusing a tree node filters the grid on a relation column. Derived forms fill the grid
 * and tree through empty virtual hooks such as LoadData, BindGrid, BindTreeList, NewTransaction
 * and DeleteTransaction, while this class wires the grid, tree and toolbar events and routes every
 * wrapped exception to ExceptionManager. FindMode decides what choosing a row does: in LIST mode
 * the key and row are stored in RetValue, RetRowValue and Ok and the form hides so the caller can
 * read them; in other modes LoadTransaction opens the record. Tree column settings and tree width
 * are restored in LoadLayout and written back in SaveLayout through GridManager and DM_FORM_INFO,
 * only when ShowTreeList is true. RefreshList patches the cached DataTable in place after a
 * transaction is deleted, edited or created elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Forms
{
    /// <summary>
    /// Subclasses are expected to call ConfigGrid and ConfigTreeList once after binding, since each
    /// call attaches another set of event handlers.
    /// </summary>
    public class FrmBase2ListingTree : FrmBaseFormGrid
    {

        #region Members
        private string _sqlquery;
        private System.Data.DataSet _dataset;
        /// <summary>
        /// Rebuilt by AddListMIRORIAFunction to hold just the manager's function; it stays null
        /// until that succeeds, and ConfigSecurityBussiess tests for that null.
        /// </summary>
        public System.Collections.Generic.List<MIRORIAFunction> listMIRORIAFunction;
        /// <summary>
        /// Chooses both the toolbar set in LoadLayout and whether a chosen row is returned to the
        /// caller (LIST) or opened with LoadTransaction.
        /// </summary>
        private FindMode _mode;

        /// <summary>
        /// Key column of a grid row: it becomes RetValue, is passed as the key to LoadTransaction
        /// and DeleteTransaction, and is the column RefreshList filters on.
        /// </summary>
        private string _prkeytranfield;
        /// <summary>
        /// In RefreshList this is the single column whose value is copied from the detail row
        /// instead of the master row.
        /// </summary>
        private string _prkeytranfielddetail;
        /// <summary>
        /// Set to true when a row is chosen in LIST mode or CLOSE is clicked; nothing in this class
        /// sets it back to false.
        /// </summary>
        private Boolean _ok;
        private object _retvalue;
        private System.Data.DataRow _retRowValue;
        System.Collections.Generic.List<FieldInfo> _fieldcollection;
        private string _tranclass;
        private string _tranid;
        private string _sqltablename;
        /// <summary>
        /// Column whose text ChooseRow passes as the transaction id; the toolbar EDIT, DELETE and
        /// CHOICE commands read the "CODE" column directly instead.
        /// </summary>
        private string _tranididfield;
        protected GARRERIAShadowPanel groupControl;
        /// <summary>
        /// When true, focusing a root node clears every grid column filter so the full list shows;
        /// when false, a root node filters like any other node.
        /// </summary>
        private Boolean _clearfilter;
        protected GARRERIASelectItemToolbar toolbar;
        protected DevExpress.XtraEditors.SplitterControl splitLeft;
        /// <summary>
        /// Gates LoadLayout's LayoutTree and SaveLayout's SaveTreeLayout; it defaults to false in
        /// every constructor, so tree settings are neither loaded nor saved unless a subclass sets
        /// ShowTreeList.
        /// </summary>
        private bool _showtreelist;
        private GARRERIATreeList _treelist;
        /// <summary>
        /// Column of the focused node's data record whose value is used as the comparison value in
        /// the grid filter.
        /// </summary>
        private string _treerelidoflist;//id of the list
        /// <summary>
        /// Grid column filtered with "= value" for leaf nodes, and for every node when
        /// _parentrelgrididfield is empty.
        /// </summary>
        private string _relgrididfield;
        /// <summary>
        /// When non-empty, a node that has children filters this grid column with "&lt;&gt; value"
        /// instead of filtering _relgrididfield.
        /// </summary>
        private string _parentrelgrididfield;//If the comparision is comparing in the grid
        /// <summary>
        /// Supplies the security functions for CheckSecurityBussiess and AddListMIRORIAFunction; a
        /// null manager also selects LIST mode in the six-argument constructor.
        /// </summary>
        private ManagerBase _managerbase;
        /// <summary>
        /// Table that RefreshList deletes from and inserts into; it must be assigned through
        /// DataTable before RefreshList runs.
        /// </summary>
        DataTable _datatable;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor: it leaves Mode at the enum's default value and does not make
        /// the grid read-only, unlike the two main constructors.
        /// </summary>
        public FrmBase2ListingTree()
        {
            _prkeytranfield = "IDENTIFIER";

            _prkeytranfielddetail = "IDENTIFIER";

            _tranididfield = "CODE";
            _tranclass = "";
            _tranid = "";

            _clearfilter = true;

            _treerelidoflist = "";

            _relgrididfield = "";
            _parentrelgrididfield = "";
            InitializeComponent();
        }
        /// <summary>
        /// Without a manager the form can only act as a lookup, so Mode is forced to LIST; with a
        /// manager Mode keeps the enum default.
        /// </summary>
        public FrmBase2ListingTree(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_id, string table_name, Boolean dialog)
            : base(ftsmain, dialog)
        {
            _prkeytranfield = "IDENTIFIER";

            _prkeytranfielddetail = "IDENTIFIER";

            _tranididfield = "CODE";
            _tranclass = "";
            _tranid = "";


            // Only the null case assigns _mode here; a non-null manager leaves it at the field's
            // default.
            if (mb == null)
            {
                _mode = FindMode.LIST;
            }
            this.TableName = table_name;
            _managerbase = mb;
            this.Tran_Class = tran_class;
            this.Tran_Id = tran_id;
            _clearfilter = true;

            _treerelidoflist = "";

            _relgrididfield = "";
            _parentrelgrididfield = "";

            InitializeComponent();
            // Set after InitializeComponent so the base grid already exists; rows in this list are
            // only chosen, never edited in place.
            this.grid.ViewGrid.OptionsBehavior.Editable = false;
        }

        /// <summary>
        /// Same setup as the six-argument constructor, but the caller decides the mode even when a
        /// manager is passed.
        /// </summary>
        public FrmBase2ListingTree(GARRERIAMain ftsmain, ManagerBase mb, string tran_class, string tran_id, string table_name, Boolean dialog
            , FindMode findmode)
            : base(ftsmain, dialog)
        {
            _prkeytranfield = "IDENTIFIER";

            _prkeytranfielddetail = "IDENTIFIER";
            _mode = findmode;
            _tranididfield = "CODE";
            _tranclass = "";
            _tranid = "";

            this.TableName = table_name;
            _managerbase = mb;
            this.Tran_Class = tran_class;
            this.Tran_Id = tran_id;
            _clearfilter = true;

            _treerelidoflist = "";

            _relgrididfield = "";
            _parentrelgrididfield = "";

            InitializeComponent();
            this.grid.ViewGrid.OptionsBehavior.Editable = false;
        }
        #endregion

        #region Properties
        public bool ClearFilter
        {
            get
            {
                return _clearfilter;
            }
            set
            {
                _clearfilter = value;
            }
        }

        /// <summary>
        /// Returns the same control as the treeList property; both read _treelist.
        /// </summary>
        public GARRERIATreeList TreeList
        {
            get
            {
                return treeList;
            }
        }
        public string RelTreeListIdField
        {
            get
            {
                return _treerelidoflist;
            }
            set
            {
                _treerelidoflist = value;
            }
        }

        public string RelGridIdField
        {
            get
            {
                return _relgrididfield;
            }
            set
            {
                _relgrididfield = value;
            }
        }

        public string ParentRelGridIdField
        {
            get
            {
                return _parentrelgrididfield;
            }
            set
            {
                _parentrelgrididfield = value;
            }
        }

        /// <summary>
        /// Besides gating tree layout load and save, the setter shows or hides the tree control
        /// immediately.
        /// </summary>
        public Boolean ShowTreeList
        {
            get
            {
                return _showtreelist;
            }
            set
            {
                _showtreelist = value;
                this.treeList.Visible = _showtreelist;
            }
        }
        public string TableName
        {
            get
            {
                return _sqltablename;
            }
            set
            {
                _sqltablename = value;
            }
        }
        /// <summary>
        /// Must reference the table the grid is built from for RefreshList changes to reach the
        /// rows the user sees.
        /// </summary>
        public DataTable DataTable
        {
            get
            {
                return _datatable;
            }
            set
            {
                _datatable = value;
            }
        }
        public string SqlQuery
        {
            get
            {
                return _sqlquery;
            }
            set
            {
                _sqlquery = value;
            }
        }
        public ManagerBase ObjectManager
        {
            get
            {
                return _managerbase;
            }
            set
            {
                _managerbase = value;
            }
        }
        public DataSet DataSet
        {
            get
            {
                return _dataset;
            }
            set
            {
                _dataset = value;
            }
        }

        public List<FieldInfo> FieldCollection
        {
            get
            {
                return _fieldcollection;
            }
            set
            {
                _fieldcollection = value;
            }
        }
        public FindMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        public string PrKeyTranField
        {
            get
            {
                return _prkeytranfield;
            }
            set
            {
                _prkeytranfield = value;
            }
        }
        public string PrKeyTranFieldDetail
        {
            get
            {
                return _prkeytranfielddetail;
            }
            set
            {
                _prkeytranfielddetail = value;
            }
        }
        public string TranIdField
        {
            get
            {
                return _tranididfield;
            }
            set
            {
                _tranididfield = value;
            }
        }


        /// <summary>
        /// Callers of a LIST-mode form read this after the form hides, together with RetValue and
        /// RetRowValue.
        /// </summary>
        public Boolean Ok
        {
            get
            {
                return _ok;
            }
            set
            {
                _ok = value;
            }
        }
        /// <summary>
        /// Value of the PrKeyTranField column of the chosen row; null until a row is chosen in LIST
        /// mode.
        /// </summary>
        public object RetValue
        {
            get
            {
                return _retvalue;
            }
            set
            {
                _retvalue = value;
            }
        }

        public System.Data.DataRow RetRowValue
        {
            get
            {
                return _retRowValue;
            }
            set
            {
                _retRowValue = value;
            }
        }
        public string Tran_Class
        {
            get
            {
                return _tranclass;
            }
            set
            {
                _tranclass = value;
            }
        }
        public string Tran_Id
        {
            get
            {
                return _tranid;
            }
            set
            {
                _tranid = value;
            }
        }

        /// <summary>
        /// Exposes the tree created in InitializeComponent; there is no setter, so the control
        /// cannot be swapped.
        /// </summary>
        public GARRERIATreeList treeList
        {
            get
            {
                return this._treelist;
            }
        }
        #endregion

        #region ILoad Data And Layout

        /// <summary>
        /// Hook for derived forms to fill the data; the base does nothing.
        /// </summary>
        public virtual void LoadData()
        {
        }

        /// <summary>
        /// Hook for derived forms to bind data to the tree; the base does nothing.
        /// </summary>
        public virtual void BindTreeList()
        {
        }

        /// <summary>
        /// Hook for derived forms to build FieldCollection; GetFieldInfo depends on it.
        /// </summary>
        public virtual void LoadFields()
        {
        }

        /// <summary>
        /// Hook for derived forms to bind the grid; the base does nothing.
        /// </summary>
        public virtual void BindGrid()
        {
        }
        #endregion

        #region Help Function

        /// <summary>
        /// Matches field names case-insensitively and returns the first match. FieldCollection must
        /// be set before calling. An unknown name throws a GARRERIAException instead of returning
        /// null.
        /// </summary>
        public FieldInfo GetFieldInfo(string fieldname)
        {
            for (int i = 0; i < _fieldcollection.Count; ++i)
            {
                if (string.Compare(_fieldcollection[i].FieldName, fieldname, true) == 0)
                {
                    return _fieldcollection[i];
                }
            }

            // The stored message template is filled with the missing field name through args, and
            // the same name is attached to the exception for logging.
            string message = GARRERIASystemVariables.MessageFieldNotFound;
            object[] args = { fieldname };
            throw new GARRERIAException(message, args, LogLevel.Error, LogCategory.Server, fieldname, MessageLog.MessageFieldNotFound);
        }
        #endregion

        #region CheckSecurity

        /// <summary>
        /// Dereferences _managerbase, so it fails when no manager was given; ConfigTreeList treats
        /// any exception from here as lack of edit rights.
        /// </summary>
        public virtual void CheckSecurityBussiess(string dataaction)
        {
            this.GARRERIAMain.SecurityManager.CheckSecurity(this._managerbase.GARRERIAFunction, this._managerbase.mMIRORIAFunction, dataaction, "");
        }
        #endregion

        #region Layout

        /// <summary>
        /// Order matters: base and toolbar layouts load first, then grid columns, then tree
        /// columns, and only afterwards are toolbar items hidden or shown, so these settings win
        /// over anything loaded.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.toolbar.LoadLayout(ftsmain);

            LayoutGrid();
            if (this._showtreelist == true)
            {
                LayoutTree();
            }

            // In LIST mode every command including CHOICE and CLOSE is hidden and the control box
            // removed, so choosing a row in the grid (ChooseRow) is the way a value gets returned.
            if (this._mode == FindMode.LIST)
            {
                toolbar.NewVisible = BarItemVisibility.Never;
                toolbar.EditVisible = BarItemVisibility.Never;
                toolbar.DeleteVisible = BarItemVisibility.Never;
                toolbar.ExportExcelVisible = BarItemVisibility.Never;
                toolbar.HelpVisible = BarItemVisibility.Never;
                toolbar.EditListVisible = BarItemVisibility.Never;
                toolbar.ChoiceVisible = BarItemVisibility.Never;
                toolbar.CloseVisible = BarItemVisibility.Never;
                toolbar.ChoiceEnable = false;
                toolbar.CloseEnable = false;
                this.ControlBox = false;
            }
            else
            {
                // Outside LIST mode CHOICE stays hidden because choosing a row already opens the
                // transaction through ChooseRow.
                toolbar.NewVisible = BarItemVisibility.Always;
                toolbar.EditVisible = BarItemVisibility.Always;
                toolbar.DeleteVisible = BarItemVisibility.Always;
                toolbar.ExportExcelVisible = BarItemVisibility.Always;
                toolbar.HelpVisible = BarItemVisibility.Always;
                toolbar.EditListVisible = BarItemVisibility.Always;
                toolbar.ChoiceVisible = BarItemVisibility.Never;
                toolbar.CloseVisible = BarItemVisibility.Always;
                this.ControlBox = true;
            }

            // Only non-admins have CONFIG hidden; for admins its visibility is left as the toolbar
            // layout set it.
            if (!Functions.IsAdmin(this.GARRERIAMain))
            {
                toolbar.ConfigVisible = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Column order is seeded from GridManager with each column's AbsoluteIndex as fallback,
        /// then overwritten by the full stored column info in the second loop.
        /// </summary>
        protected virtual void LayoutTree()
        {
            foreach (TreeListColumn col in treeList.Columns)
            {
                col.VisibleIndex = this.GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "TREE", col.FieldName, col.AbsoluteIndex);
            }
            foreach (TreeListColumn col in this.treeList.Columns)
            {
                GARRERIAGridColumnInfo gridinfo = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "TREE", col.FieldName);
                // Any negative stored index is normalized to -1, which hides the column; for
                // example a stored -3 becomes -1.
                if (gridinfo.VisibleIndex < 0)
                {
                    col.VisibleIndex = -1;
                }
                else
                {
                    col.VisibleIndex = gridinfo.VisibleIndex;
                }

                col.Width = gridinfo.Width;
                col.OptionsColumn.AllowEdit = gridinfo.Enabled;
                col.Caption = gridinfo.DisplayName;
                col.Fixed = gridinfo.FixColumn ? DevExpress.XtraTreeList.Columns.FixedStyle.Left : DevExpress.XtraTreeList.Columns.FixedStyle.None;
                // Footer summaries are only added, never removed, so a column summarized earlier
                // keeps its summary when IsSum is false.
                if (gridinfo.IsSum)
                {
                    this.treeList.SetSummary(col, gridinfo.SumType);
                }
            }
            // Per-language fonts replace the designer's Tahoma 8 on the tree for the listed
            // languages only.
            if (this.GARRERIAMain.Language == Language.JP)
            {
                treeList.SetFont("微软雅黑");
            }

            //LAYOUT DIALOG.
            DataRow fopoint = this.DmFormInfo.Rows.Find(new object[] { this.Name, this.Name, "TREEWidth" });
            // The saved width lives in a DM_FORM_INFO row keyed by form name, form name and
            // "TREEWidth", with the width in POINT; without that row the designer width of 274 is
            // kept.
            if (fopoint != null)
            {
                this.treeList.Width = Convert.ToInt32(fopoint["POINT"]);
            }

            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                treeList.SetFont("Microsoft Sans Serif");
            }
        }

        /// <summary>
        /// Enables New and Delete from the Allow flags only for a focused leaf node; a node with
        /// children disables Delete but keeps New from AllowNew, and no focused node disables both.
        /// </summary>
        protected void ConfigAction()
        {
            this.toolbar.NewEnable = AllowNew;
            this.toolbar.DeleteEnable = AllowDelete;
            this.toolbar.PrintEnable = AllowPrint;
            this.toolbar.ExportExcelEnable = AllowExcel;
            // The early return keeps the leaf case from reaching the disabling lines below.
            if (treeList.FocusedNode != null)
            {
                if (!treeList.FocusedNode.HasChildren)
                {
                    this.toolbar.DeleteEnable = AllowDelete;
                    this.toolbar.NewEnable = AllowNew;

                    return;
                }
            }
            this.toolbar.DeleteEnable = false;
            if (treeList.FocusedNode == null)
            {
                this.toolbar.NewEnable = false;
            }
        }
        /// <summary>
        /// Hooks focus and choose events, so calling it twice would run each handler twice per
        /// event.
        /// </summary>
        protected void ConfigGrid()
        {
            this.grid.ViewGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grid.ViewGrid.OptionsSelection.MultiSelect = false;
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.grid.ViewGrid.OptionsView.ShowFooter = true;
            this.grid.ViewGrid.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grid.ViewGrid.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(dataGrid_FocusedRowChanged);
            this.grid.ViewGrid.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(gv_FocusedColumnChanged);
            this.grid.ChooseRow += new SelectRowEventHandler(dataGrid1_ChooseRow);
            // An empty grid gets its filters cleared so rows hidden by a leftover filter reappear;
            // otherwise the first row is focused so the footer and choice start on a row.
            if (this.grid.ViewGrid.RowCount == 0)
            {
                this.grid.ViewGrid.ClearColumnsFilter();
            }
            else
            {
                this.grid.ViewGrid.FocusedRowHandle = 0;
            }

            this.grid.Focus();
        }
        /// <summary>
        /// Runs the edit security check first; if it throws for any reason, the tree becomes
        /// read-only and setup continues.
        /// </summary>
        protected void ConfigTreeList()
        {
            try
            {
                this.CheckSecurityBussiess(DataAction.EditAction);
            }
            catch
            {
                this.treeList.OptionsBehavior.Editable = false;
            }

            // With RootValue null, nodes whose parent field holds null become top-level nodes; the
            // tree starts fully collapsed.
            this.treeList.RootValue = null;
            this.treeList.CollapseAll();

            // Each call adds another subscription to every one of these events, so this must run
            // once per form.
            this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(dataTree_FocusedNodeChanged);
            this.treeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(treeList_CellValueChanged);
            this.treeList.ComboBoxClick += new ComboBoxClickEventHandler(treeList_ComboBoxClick);
            this.treeList.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(treeList_ValidatingEditor);
            this.treeList.TextBoxLookup += new TextBoxLookupEventHandler(treeList_TextBoxLookup);
            this.treeList.Validated += new EventHandler(dataTree_Validated);
            this.treeList.TreeListComboChange += new TreeListComboChangeEventHandler(treeList_TreeListComboChange);
            this.treeList.ButtonClick += new ButtonClickEventHandler(treeList_ButtonClick);
        }

        /// <summary>
        /// Admin-only: writes a column's settings back only when any stored value differs from the
        /// live column, then saves the tree width if it was never stored or has changed.
        /// </summary>
        protected virtual void SaveTreeLayout()
        {
            //Saving tree layout.
            if (Functions.IsAdmin(this.GARRERIAMain))
            {
                foreach (TreeListColumn col in this.treeList.Columns)
                {
                    IRequire require = col.ColumnEdit as IRequire;
                    bool isRequired = true;
                    int varreqInt = 0;
                    // Editors that do not implement IRequire are compared as required (isRequired true)
                    // but saved with a require value of 0.
                    if (require != null)
                    {
                        varreqInt = require.Require == true ? 1 : 0;
                        isRequired = require.Require == true ? true : false;
                    }

                    // Both stay empty, so stored SumType and repository index are compared against
                    // and overwritten with empty strings.
                    string sumtype = string.Empty;
                    string repindex = string.Empty;
            
                    Boolean issum = col.SummaryFooter == DevExpress.XtraTreeList.SummaryItemType.Sum ? true : false;
                    Boolean fix = col.Fixed == DevExpress.XtraTreeList.Columns.FixedStyle.Left ? true : false;
                   
                    GARRERIAGridColumnInfo info = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "TREE", col.FieldName);
                    // Any single difference rewrites all settings of that column; a stored Enabled
                    // of false always counts as a difference.
                    if (info.VisibleIndex != col.VisibleIndex ||
                        info.Enabled != col.OptionsColumn.AllowEdit ||
                        info.Visible != col.Visible ||
                        info.Width != col.Width ||
                        info.Enabled != true ||
                        info.Require != isRequired ||
                        info.FixColumn != fix ||
                        info.IsSum != issum ||
                        info.SumType != sumtype)
                    {
                        this.GARRERIAMain.GridManager.SaveColumnSettings(this.Name, "TREE", col.FieldName, col.OptionsColumn.AllowEdit, col.Visible, col.Width, col.VisibleIndex, varreqInt, true, fix, issum, sumtype, repindex);
                    }
                }

                //Save width of the tree.
                DataRow fopoint = this.DmFormInfo.Rows.Find(new object[] { this.Name, this.Name, "TREEWidth" });
                // No stored width row yet: save it and stop, since there is nothing to compare
                // against.
                if (fopoint == null)
                {
                    SaveTreeListSize(treeList.Width);
                    return;
                }

                // Example: stored POINT 274 and a tree dragged to 300 wide triggers a save; equal
                // values skip the database call.
                if (Convert.ToInt32(fopoint["POINT"]) != treeList.Width)
                {
                    SaveTreeListSize(treeList.Width);
                }
            }
        }

        /// <summary>
        /// Stores the tree width only in three-tier working mode and only for admins; in any other
        /// mode the call does nothing.
        /// </summary>
        private void SaveTreeListSize(int listsize)
        {
            if (this.GARRERIAMain.DbMain.WorkingMode == GARRERIAMain.WorkingModes.ThreeTier)
            {
                if (Functions.IsAdmin(this.GARRERIAMain))
                {
                    //Try to insert into database.
                    string[] sqlstr =
                        {
                            "INSERT INTO DM_FORM_INFO VALUES(",
                            this.GARRERIAMain.BuildParameterName("@listsize"),
                            ",0,'",
                            this.Name,
                            "','",
                            this.Name,
                            "','')"
                        };
                    string sql = String.Concat(sqlstr);
                    System.Data.Common.DbCommand selectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddParameter(selectCommand, "@listsize", DbType.String, ParameterDirection.Input, "@listsize", DataRowVersion.Original,
                        listsize.ToString().Trim());
                    // The insert is not wrapped in try, so its exceptions reach SaveTreeLayout's
                    // caller.
                    int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(selectCommand);

                    //If could not insert into db then update into db.
                    if (result == 0)
                    {
                        //Set default width for date type.
                        decimal defaultwidth = this.GARRERIAMain.SystemVars.GetFixDecimal("DATEWIDTH", this.GARRERIAMain);

                        //Update the date column width and the tree width.
                        string[] pUpdateStr =
                            {
                                "UPDATE DM_FORM_INFO SET POINT=",
                                this.GARRERIAMain.BuildParameterName("@datewidth"),
                                " WHERE COL='DATETIMECOL' AND Type1='",
                                this.Name,
                                "';UPDATE DM_FORM_INFO SET POINT=@listsize WHERE COL='TREEWidth' AND Type1='",
                                this.Name,
                                "' AND POINT<>",
                                this.GARRERIAMain.BuildParameterName("@listsize"),
                                ""
                            };
                        // Two statements run in one command: one for the DATETIMECOL row and one
                        // for the TREEWidth row, the latter only where POINT differs from the new
                        // size.
                        string pstrSqlStatement = String.Concat(pUpdateStr);
                        selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(pstrSqlStatement);
                        GARRERIAMain.DbMain.AddParameter(selectCommand, "@datewidth", DbType.Decimal, ParameterDirection.Input, "@datewidth", DataRowVersion.Original,
                            defaultwidth);
                        GARRERIAMain.DbMain.AddParameter(selectCommand, "@listsize", DbType.String, ParameterDirection.Input, "@listsize", DataRowVersion.Original,
                            listsize.ToString().Trim());

                        // Failures of the update are swallowed, so a width that cannot be stored
                        // just fails to persist.
                        try
                        {
                            //Try to update data then skip error exception.
                            result = GARRERIAMain.DbMain.ExecuteNonQuery(selectCommand);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors LoadLayout: base layout, then grid columns, then tree columns and width when the
        /// tree is shown.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            SaveGridLayout();
            if (this._showtreelist == true)
            {
                SaveTreeLayout();
            }
        }

        #endregion

        #region Event
        /// <summary>
        /// Hook for a tree cell button click, called with the clicked button, row and column; the
        /// base does nothing.
        /// </summary>
        public virtual void TreeListButtonClick(GARRERIATreeList buttontreelist, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, TreeListColumn ncol)
        {
        }

        public virtual void TreeListTextBoxLookup(GARRERIATreeList sendtree, DevExpress.XtraEditors.TextEdit textbox, int nrow, TreeListColumn ntreecol)
        {
        }

        public virtual void TreeListValidatingCell(GARRERIATreeList treelist, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
        }

        /// <summary>
        /// Hook that receives the data source row behind the combo's new value; the base does
        /// nothing.
        /// </summary>
        public virtual void TreeListComboChanged(int nrow, DevExpress.XtraTreeList.Columns.TreeListColumn ntreecol, object row)
        {
        }
        /// <summary>
        /// Like every wrapper below, it forwards this.treeList rather than sender and routes both
        /// GARRERIA and general exceptions to ExceptionManager, so the event never throws back into
        /// the control.
        /// </summary>
        void treeList_ButtonClick(object sender, ButtonClickEventArgs e)
        {
            try
            {
                TreeListButtonClick(this.treeList, e.Button, e.Row, e.treeCol);
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        void treeList_TreeListComboChange(object sender, TreeListComboChangeEventArgs e)
        {
            try
            {
                // The combo's current EditValue is looked up as a key in its data source to hand
                // the matching row object to the hook.
                TreeListComboChanged(e.row, e.treecol, e.control.Properties.GetDataSourceRowByKeyValue(e.control.EditValue));
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        /// <summary>
        /// Not wrapped in try, so an exception thrown by a ValidateColumn override propagates to
        /// the WinForms caller.
        /// </summary>
        void dataTree_Validated(object sender, EventArgs e)
        {
            ValidateColumn(sender, e);
        }
        public virtual void ValidateColumn(object sender, EventArgs e)
        {

        }
        void treeList_TextBoxLookup(object sender, TextBoxLookupEventArgs e)
        {
            try
            {
                TreeListTextBoxLookup(this.treeList, e.control, e.row, e.treecol);
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        void treeList_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                TreeListValidatingCell(this.treeList, e);
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }

        }

        /// <summary>
        /// Subscribed in ConfigTreeList but left empty; combo clicks have no effect here.
        /// </summary>
        void treeList_ComboBoxClick(object sender, ComboBoxClickEventArgs e)
        {

        }
        /// <summary>
        /// Runs after a tree cell changes; any error, such as a null cell value, is passed to
        /// ExceptionManager.
        /// </summary>
        void treeList_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                treeList_CellValueChangedExc();

            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        /// <summary>
        /// Keeps a lookup column's data source binding in step with the edited cell: an empty value
        /// moves the binding to the first item, otherwise to the position of the matching
        /// ValueMember row.
        /// </summary>
        private void treeList_CellValueChangedExc()
        {
            // Works on FocusedColumn rather than the event's column, and only for lookup editors;
            // other editors are ignored.
            if (this.treeList.FocusedColumn.ColumnEdit as RepositoryItemLookUpEdit != null)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit looup = this.treeList.FocusedColumn.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit;
                BindingManagerBase bmgr = this.BindingContext[looup.DataSource];
                // A DBNull cell becomes an empty string here and resets the binding to position 0;
                // a null value would throw, which the caller routes to ExceptionManager.
                if (this.treeList.FocusedNode.GetValue(this.treeList.FocusedColumn.FieldName).ToString().Trim().Length == 0)
                {
                    bmgr.Position = 0;
                }
                else
                {
                    int index = looup.GetDataSourceRowIndex(looup.ValueMember, this.treeList.FocusedNode.GetValue(this.treeList.FocusedColumn.FieldName));
                    // A value missing from the lookup source gives -1 and leaves the binding
                    // position unchanged; a found index is mapped through
                    // GetBindingManagerPosition before it is applied.
                    if (index > -1)
                    {
                        int position = Functions.GetBindingManagerPosition(bmgr, index);
                        bmgr.Position = position;
                    }
                }
            }
        }

        /// <summary>
        /// Hook called after the grid filter has been applied for the newly focused node.
        /// </summary>
        public virtual void FocusedNodeChanged(TreeListNode node)
        {
        }

        /// <summary>
        /// Turns the focused node into a grid filter; a null node changes nothing and does not call
        /// the hook.
        /// </summary>
        private void dataTree_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (e.Node != null)
            {
                // Root nodes either clear all filters (ClearFilter true) or filter like other
                // nodes, but without clearing earlier column filters first.
                if (e.Node.ParentNode == null)
                {
                    if (this._clearfilter)
                    {
                        this.grid.ViewGrid.ClearColumnsFilter();
                    }
                    else
                    {
                        // The cast requires the tree to be bound to a DataTable so records come
                        // back as DataRowView; the value of the relation column is read as text.
                        string root = ((DataRowView)this.treeList.GetDataRecordByNode(e.Node))[_treerelidoflist].ToString();
                        if (this._parentrelgrididfield != string.Empty)
                        {
                            // Example with ParentRelGridIdField "PARENT" and node value "A01": a
                            // node with children shows rows where PARENT <> 'A01', a leaf shows
                            // rows where RelGridIdField = 'A01'.
                            if (e.Node.HasChildren)
                            {
                                // A column name missing from the grid yields null here and the
                                // assignment below throws.
                                DevExpress.XtraGrid.Columns.GridColumn col = this.grid.ViewGrid.Columns[_parentrelgrididfield];
                                col.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[" + _parentrelgrididfield + "] <> '" + root + "'", "",
                                    root, DevExpress.XtraGrid.Columns.ColumnFilterType.Auto);
                            }
                            else
                            {
                                DevExpress.XtraGrid.Columns.GridColumn col = this.grid.ViewGrid.Columns[_relgrididfield];
                                col.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[" + _relgrididfield + "] = '" + root + "'", "",
                                    root, DevExpress.XtraGrid.Columns.ColumnFilterType.Auto);
                            }
                        }
                        else
                        {
                            // Without a parent field every node, leaf or not, filters
                            // RelGridIdField for equality.
                            DevExpress.XtraGrid.Columns.GridColumn col = this.grid.ViewGrid.Columns[_relgrididfield];
                            col.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[" + _relgrididfield + "] = '" + root + "'", "",
                                root, DevExpress.XtraGrid.Columns.ColumnFilterType.Auto);
                        }
                    }
                }
                else
                {
                    // Child nodes always clear every existing column filter before setting the new
                    // one, so only one filter is active.
                    this.grid.ViewGrid.ClearColumnsFilter();
                    string root = ((DataRowView)this.treeList.GetDataRecordByNode(e.Node))[_treerelidoflist].ToString();
                    if (this._parentrelgrididfield != string.Empty)
                    {
                        if (e.Node.HasChildren)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn col = this.grid.ViewGrid.Columns[_parentrelgrididfield];

                            col.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[" + _parentrelgrididfield + "] <> '" + root + "'",
                                "", root.ToString(), DevExpress.XtraGrid.Columns.ColumnFilterType.Auto);
                        }
                        else
                        {
                            DevExpress.XtraGrid.Columns.GridColumn col = this.grid.ViewGrid.Columns[_relgrididfield];

                            col.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[" + _relgrididfield + "] = '" + root + "'", "",
                                root, DevExpress.XtraGrid.Columns.ColumnFilterType.Auto);
                        }
                    }
                    else
                    {
                        DevExpress.XtraGrid.Columns.GridColumn col = this.grid.ViewGrid.Columns[_relgrididfield];
                        col.FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[" + _relgrididfield + "] = '" + root + "'", "",
                            root, DevExpress.XtraGrid.Columns.ColumnFilterType.Auto);
                    }
                }

                // Raised after the filter so the override sees the grid already narrowed to this
                // node.
                this.FocusedNodeChanged(e.Node);
            }
        }

        /// <summary>
        /// Handles the grid's choose event; a negative FocusedRowHandle (no data row) is ignored.
        /// </summary>
        protected virtual void ChooseRow(object sender, SelectRowEventArgs e)
        {
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // LIST mode stores the key and whole row, sets Ok and hides rather than closes, so
                // the caller can still read the results from the form.
                if (this._mode == FindMode.LIST)
                {
                    this._ok = true;
                    this._retvalue = e.rowvalue[this._prkeytranfield];
                    _retRowValue = e.rowvalue;
                    this.Hide();
                }
                else
                {
                    // Other modes open the row as a transaction, using TranIdField for the id and
                    // PrKeyTranField for the key.
                    LoadTransaction(e.rowvalue[_tranididfield].ToString(), e.rowvalue[_prkeytranfield]);
                }
            }
        }

        private void dataGrid1_ChooseRow(object sender, SelectRowEventArgs e)
        {
            try
            {
                ChooseRow(sender, e);
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        /// <summary>
        /// Both focus handlers only refresh the footer text through the SetTextFooter hook.
        /// </summary>
        private void dataGrid_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                SetTextFooter();
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }

        }

        private void gv_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            try
            {
                SetTextFooter();
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }

        }

        #endregion

        #region IDataForm

        public virtual void Filter()
        {
        }

        public virtual void LoadTransaction(string tranid, object key)
        {
        }

        /// <summary>
        /// Keeps _datatable in step with a transaction saved elsewhere: DELETE removes rows by key,
        /// EDIT replaces the rows of the master's key in place, NEW appends rows; each branch ends
        /// with AcceptChanges so no pending row states remain.
        /// </summary>
        public virtual void RefreshList(RefreshListEventArgs args)
        {
            //This is to filter the whole list on the current form.
            DataView dvGrid = null;
            switch (args.Action)
            {
                case TranActions.DELETE:
                    // The filter compares PrKeyTranField to the key text; a null PrKeyTran yields
                    // the filter value '' instead of a null comparison.
                    dvGrid = new DataView
                    (this._datatable, this._prkeytranfield + " = '"
                    + (args.PrKeyTran == null ? null : args.PrKeyTran.ToString()) + "'", this._prkeytranfield, DataViewRowState.CurrentRows);
                    foreach (DataRowView rows in dvGrid)
                    {
                        if (rows.Row.RowState != DataRowState.Deleted)
                        {
                            rows.Delete();
                        }
                    }
                    // Accepting changes removes the deleted rows from the table for good.
                    _datatable.AcceptChanges();
                    break;
                case TranActions.EDIT:
                    // Only the first master row is used; an empty master list leaves the table
                    // untouched.
                    if (args.ManagerBase.ObjectList[(int)TranBatches.MasterList].DataTable.Rows.Count > 0)
                    {
                        // Starts at 1 and takes the table index of the first matching row; while
                        // it is still 1, new rows are appended, otherwise inserted from that index
                        // on.
                        int varposition = 1;
                        DataRow varrow = args.ManagerBase.ObjectList[(int)TranBatches.MasterList].DataTable.Rows[0];
                        if (varrow.RowState != DataRowState.Detached)
                        {
                            // The master key column must hold a Guid; any other type throws an
                            // InvalidCastException.
                            Guid varguid = (Guid)varrow[args.ManagerBase.ObjectList[(int)TranBatches.MasterList].IdField];
                            dvGrid = new DataView(this._datatable, this._prkeytranfield + " = '"
                                + varguid.ToString() + "'", this._prkeytranfield, DataViewRowState.CurrentRows);
                            foreach (DataRowView rows in dvGrid)
                            {
                                if (rows.Row.RowState != DataRowState.Deleted)
                                {
                                    if (varposition == 1)
                                    {
                                        varposition = Functions.GetRowIndex(this._datatable, rows.Row);
                                    }
                                    rows.Delete();
                                }
                            }
                            // One list row is built for each detail row that is attached to a
                            // table.
                            foreach (DataRow row in args.ManagerBase.ObjectList[(int)TranBatches.DetailList].DataTable.Rows)
                            {
                                if (row.RowState != DataRowState.Detached)
                                {
                                    DataRow dr = this._datatable.NewRow();
                                    dr[this._prkeytranfield] = varguid;
                                    foreach (DataColumn DetailColumn in this._datatable.Columns)
                                    {
                                        // Columns are compared trimmed and case-insensitively;
                                        // each column other than the detail key takes the master
                                        // value, falls back to the detail value if the master has
                                        // no such column, and stays at its default if neither has
                                        // it.
                                        if (DetailColumn.ColumnName.Trim().ToUpper() != this._prkeytranfielddetail.Trim().ToUpper())
                                        {
                                            try
                                            {
                                                dr[DetailColumn.ColumnName] = varrow[DetailColumn.ColumnName];
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    dr[DetailColumn.ColumnName] = row[DetailColumn.ColumnName];
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The detail key column is always copied from the
                                            // detail row, so a missing column here throws.
                                            dr[DetailColumn.ColumnName] = row[DetailColumn.ColumnName];
                                        }
                                        dr.EndEdit();
                                    }
                                    // Inserting at increasing positions keeps the new rows in the
                                    // place the old rows occupied, in detail order.
                                    if (varposition == 1)
                                    {
                                        this._datatable.Rows.Add(dr);
                                    }
                                    else
                                    {
                                        this._datatable.Rows.InsertAt(dr, varposition);
                                        varposition = varposition + 1;
                                    }
                                }
                            }
                            this._datatable.AcceptChanges();
                            break;
                        }
                    }
                    break;
                case TranActions.NEW:
                    if (args.ManagerBase.ObjectList[(int)TranBatches.MasterList].DataTable.Rows.Count > 0)
                    {
                        // Builds rows like the EDIT branch but always appends them, since no old
                        // rows exist for a new transaction.
                        DataRow varrow = args.ManagerBase.ObjectList[(int)TranBatches.MasterList].DataTable.Rows[0];
                        if (varrow.RowState != DataRowState.Detached)
                        {
                            Guid varguid = (Guid)varrow[args.ManagerBase.ObjectList[(int)TranBatches.MasterList].IdField];
                            foreach (DataRow row in args.ManagerBase.ObjectList[(int)TranBatches.DetailList].DataTable.Rows)
                            {
                                if (row.RowState != DataRowState.Detached)
                                {
                                    DataRow dr = this._datatable.NewRow();
                                    dr[this._prkeytranfield] = varguid;
                                    foreach (DataColumn DetailColumn in this._datatable.Columns)
                                    {
                                        if (DetailColumn.ColumnName.Trim().ToUpper() != this._prkeytranfielddetail.Trim().ToUpper())
                                        {
                                            try
                                            {
                                                dr[DetailColumn.ColumnName] = varrow[DetailColumn.ColumnName];
                                            }
                                            catch
                                            {
                                                try
                                                {
                                                    dr[DetailColumn.ColumnName] = row[DetailColumn.ColumnName];
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        else
                                        {
                                            dr[DetailColumn.ColumnName] = row[DetailColumn.ColumnName];
                                        }
                                        dr.EndEdit();
                                    }
                                    this._datatable.Rows.Add(dr);
                                }
                            }
                            this._datatable.AcceptChanges();
                        }
                    }
                    break;
            }
        }

        public virtual void SetTextFooter()
        {
        }

        #endregion

        #region GARRERIAForm

        /// <summary>
        /// Dispatches toolbar clicks by item name; names not listed are ignored, and every
        /// exception goes to ExceptionManager.
        /// </summary>
        private void ToolBarClick(object sender, GARRERIA.Base.Controls.ItemClickEventArgs e)
        {
            try
            {
                FrmTypeExportToXLS varfrm;
                switch (e.Name)
                {
                    case "NEW":
                        NewTransaction();
                        break;
                    case "EDIT":
                        // EDIT and DELETE need a focused data row and pass its CODE column and
                        // PrKeyTranField value to the virtual handlers.
                        if (this.grid.ViewGrid.FocusedRowHandle < 0)
                        {
                            return;
                        }
                        LoadTransaction(this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)["CODE"].ToString(),
                            this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)[this._prkeytranfield]);
                        break;
                    case "DELETE":
                        if (this.grid.ViewGrid.FocusedRowHandle < 0)
                        {
                            return;
                        }
                        DeleteTransaction(this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)["CODE"].ToString(),
                            this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)[this._prkeytranfield]);
                        break;
                    case "EXPORTTOEXCEL":
                        varfrm = new FrmTypeExportToXLS(this.GARRERIAMain);
                        // Cancelling the export options dialog stops before anything is written.
                        if (varfrm.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        this.grid.ExportToXLSX(varfrm.Is_cellasDisplayText, varfrm.ExportType);
                        break;
                    case "PRINT":
                        this.grid.ShowPrintPreview();
                        break;
                    case "CLOSE":
                        // Ok becomes true even though no row is chosen; a LIST form only hides so
                        // it can be shown again, others close.
                        this._ok = true;
                        if (this._mode == FindMode.LIST)
                        {
                            this.Hide();
                        }
                        else
                        {
                            Close();
                        }
                        break;
                    case "CHOICE":
                        if (this.grid.ViewGrid.FocusedRowHandle < 0)
                        {
                            return;
                        }

                        // Same choice logic as ChooseRow, but reading the focused grid row instead
                        // of the event's row.
                        if (this._mode == FindMode.LIST)
                        {
                            this._ok = true;
                            this._retvalue = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)[this._prkeytranfield];
                            _retRowValue = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                            this.Hide();
                        }
                        else
                        {
                            LoadTransaction(this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)["CODE"].ToString(),
                                this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle)[this._prkeytranfield]);
                        }
                        break;
                    case "CONFIG":
                        this.FormCustomization(new Point(0, 0), this.GARRERIAMain);
                        break;
                    case "HELP":
                        Help();
                        break;
                    case "SEC":
                        ConfigSecurityBussiess();
                        break;
                }
            }
            catch (GARRERIAException exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
            catch (Exception exp)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        /// <summary>
        /// Replaces the list's contents with the manager's single function; with no manager or no
        /// function the list keeps whatever it held, possibly null.
        /// </summary>
        public virtual void AddListMIRORIAFunction()
        {
            if (this._managerbase != null)
            {
                if (this._managerbase.mMIRORIAFunction != null)
                {
                    if (listMIRORIAFunction != null)
                    {
                        listMIRORIAFunction.Clear();
                        listMIRORIAFunction.Add(this._managerbase.mMIRORIAFunction);
                    }
                    else
                    {
                        listMIRORIAFunction = new List<MIRORIAFunction>();
                        listMIRORIAFunction.Add(this._managerbase.mMIRORIAFunction);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the permission view for the form's functions, or shows an informational message
        /// when no function list could be built.
        /// </summary>
        void ConfigSecurityBussiess()
        {
            AddListMIRORIAFunction();
            if (this.listMIRORIAFunction != null)
            {
                FrmSec_Permission_New_View frm = new FrmSec_Permission_New_View(this.GARRERIAMain, this.listMIRORIAFunction);
                frm.Show();
            }
            else
            {
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MessageSecurity", "SecurityConfigSecurityFormNoPermissionInformUseConfigForm"));
            }
        }

        protected virtual void Help()
        {
            // The path is the CHELP system value followed by the form's Name and ".pdf"; a missing
            // file makes Process.Start throw, which ToolBarClick routes to ExceptionManager.
            System.Diagnostics.Process.Start(this.GARRERIAMain.SystemVars["CHELP"].ToString() + this.Name + ".pdf");
        }
        public virtual void DeleteTransaction(string tranid, object key)
        {
        }
        public virtual void NewTransaction()
        {
        }

        #endregion

        #region IContainer Service
        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base form
        /// release its own controls.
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
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container; InitializeComponent does not create it, so it stays null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl = new GARRERIAShadowPanel();
            this.toolbar = new GARRERIASelectItemToolbar();
            this._treelist = new GARRERIATreeList();
            this.splitLeft = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(286, 1);
            this.groupGrid.Size = new System.Drawing.Size(487, 380);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(773, 420);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(275, 1);
            this.palFill.Size = new System.Drawing.Size(498, 415);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(276, 1);
            this.groupBottom.Size = new System.Drawing.Size(496, 413);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupControl);
            this.groupBox.Size = new System.Drawing.Size(781, 427);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(274, 410);
            // 
            // groupControl
            // 
            this.groupControl.BorderColor = System.Drawing.Color.Empty;
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Name = "groupControl";
            this.groupControl.NoBorderColor = false;
            this.groupControl.Size = new System.Drawing.Size(123, 100);
            this.groupControl.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupControl.TabIndex = 0;
            // 
            // toolbar
            // 
            this.toolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(773, 57);
            this.toolbar.TabIndex = 1;
            this.toolbar.ItemClick += new GARRERIA.Base.Controls.ItemClickEventHandler(this.ToolBarClick);
            // 
            // treeList
            // 
            this.treeList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.treeList.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeList.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList.Appearance.EvenRow.Options.UseFont = true;
            this.treeList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.treeList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeList.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeList.Appearance.FooterPanel.Options.UseFont = true;
            this.treeList.Appearance.GroupFooter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeList.Appearance.GroupFooter.Options.UseFont = true;
            this.treeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeList.Appearance.HeaderPanel.Options.UseFont = true;
            this.treeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.treeList.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeList.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeList.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeList.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList.Appearance.OddRow.Options.UseFont = true;
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeList.Font = new System.Drawing.Font("Tahoma", 8F);
            this.treeList.Location = new System.Drawing.Point(0, 57);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.EnterMovesNextColumn = true;
            this.treeList.OptionsMenu.EnableColumnMenu = true;
            this.treeList.OptionsMenu.EnableFooterMenu = true;
            this.treeList.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList.OptionsView.EnableAppearanceOddRow = true;
            this.treeList.Size = new System.Drawing.Size(274, 368);
            this.treeList.TabIndex = 2;
            // 
            // splitLeft
            // 
            this.splitLeft.Location = new System.Drawing.Point(274, 57);
            this.splitLeft.Name = "splitLeft";
            this.splitLeft.Size = new System.Drawing.Size(1, 368);
            this.splitLeft.TabIndex = 10;
            this.splitLeft.TabStop = false;
            // 
            // FrmBase2ListingTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(773, 420);
            this.ControlBox = false;
            this.Controls.Add(this.splitLeft);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.toolbar);
            this.Name = "FrmBase2ListingTree";
            this.Text = "FrmBase2ListingTree";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.treeList, 0);
            this.Controls.SetChildIndex(this.splitLeft, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
