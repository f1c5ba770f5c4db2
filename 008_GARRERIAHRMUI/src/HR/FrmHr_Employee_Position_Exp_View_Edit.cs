/*
 * An HR form that shows employee position records in a DevExpress grid beside an organization
 * tree. It lets the user set one column's value on many selected rows, checks permissions and
 * colors cells, then saves and optionally prints. LoadData creates the Hr_Employee_Position_Edit
 * business object, and pHr_Position and DataObject both refer to it, so the grid, tree, lookups
 * and save button all work on the same DataSet. The constructor binds and configures grid and tree
 * and loads the layout, while LoadLayout and LayoutGrid apply per-column visibility, editability
 * and stored settings. Edits made through the context menu or lookups are written into DataRows
 * and passed to Check_Change, and closing the form writes the layout and context-menu state back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.ShareUI.HRM;
using GARRERIA.HRMBusiness.HR;
using IntConstants = Resources.IntConstants;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for FrmHr_Employee_Position_Exp_View_Edit.
    /// </summary>
    public class FrmHr_Employee_Position_Exp_View_Edit : FrmDataEditList
    {
        /// <summary>
        /// Typed view of the object held in DataObject, assigned only in LoadData. The constructor,
        /// the bulk edit, the lookups, cell styling and saving all read it, so it must be non-null
        /// before any of them run.
        /// </summary>
        public GARRERIA.HRMBusiness.HR.Hr_Employee_Position_Edit pHr_Position;
        private GARRERIAFunction _Fun;
        #region --->Init
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Attached to the grid in LoadLayout. SaveLayout later stores the availability, width and
        /// position of its non-separator items.
        /// </summary>
        private ContextMenuStrip contextMenuGrid;
        #region[Menu_Grid_Change]
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Sits in groupTop. Its click runs the save, then optional print, then close sequence in
        /// btnOkAdd_Click.
        /// </summary>
        private GARRERIAButton btnOkAdd;
        private ToolStripMenuItem toolMnuUpdateValue;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem1;
        #endregion
        /// <summary>
        /// Filled in the constructor from the LBL_LIST_EMPLOYEE_ID resource string and copied to
        /// pHr_Position.EMPLOYEE_ID.
        /// </summary>
        string employee_id = String.Empty;
        /// <summary>
        /// Semicolon-separated organization ids taken from pHr_Position.view_organization_id in
        /// LoadData. In multi-organization mode GridTextBoxLookup accepts a row's ORGANIZATION_ID
        /// only if it equals one of these items.
        /// </summary>
        string Organization = String.Empty;
        /// <summary>
        /// Text of the HR_ORGANIZATION.ORGANIZATION_STRUCTURE system variable. In the HR_POST
        /// lookup, a row whose organization id equals this value gets the unfiltered post list.
        /// </summary>
        string Structure = String.Empty;
        /// <summary>
        /// Builds only the designer controls. No data object, tree binding, grid configuration or
        /// layout loading happens here, unlike the two-argument constructor.
        /// </summary>
        public FrmHr_Employee_Position_Exp_View_Edit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Initialize Form
        /// </summary>
        /// <param name="ftsmain">Reference to system</param>
        /// <param name="showdialog">Show dialog or show Modas</param>
        public FrmHr_Employee_Position_Exp_View_Edit(GARRERIAMain ftsmain, bool showdialog) : base(ftsmain, showdialog)
        {
            employee_id = String.Empty;
            Organization = String.Empty;
            Structure = String.Empty;
            InitializeComponent();
            //Init
            employee_id = GARRERIAStringUtils.GetResourceString("LBL_LIST_EMPLOYEE_ID");
            // pHr_Position is dereferenced here, so LoadData, the only assignment of it in this
            // file, must already have run by this point or this line throws.
            pHr_Position.EMPLOYEE_ID = employee_id;

            //Binding MasterGrid

            RelTreeListIdField = GARRERIAStringUtils.GetResourceString("TABLE_HR_ORGANIZATION");

            // The grid relation key uses the same resource key as the tree list's,
            // TABLE_HR_ORGANIZATION, and the grid's parent relation key is the organization id
            // field.
            RelGridIdField = GARRERIAStringUtils.GetResourceString("TABLE_HR_ORGANIZATION");
            ParentRelGridIdField = GARRERIAStringUtils.GetResourceString("FIELD_ORGANIZATION_ID");

            // Every IntConstants flag in this form counts as true when the stored number is
            // nonzero. ShowTreeList is set before BindTreeList runs.
            ShowTreeList = IntConstants.Get(655828) != 0;
            BindTreeList();

            ShowTextFooter = IntConstants.Get(655832) != 0;
            ShowGroupPanel = IntConstants.Get(655836) != 0;

            // Grid and tree are configured only after the tree is bound and the footer and
            // group-panel flags are set. The layout is loaded last.
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();

            // The threshold and the node index both come from IntConstants. The index must be
            // below Nodes.Count, or the Nodes[...] read throws.
            if (((TreeList)treeList).Nodes.Count > IntConstants.Get(655840))
            {
                int focusedIndex = ((TreeList)treeList).SetFocusedNode(((TreeList)treeList).Nodes[IntConstants.Get(655844)]);
            }
        }
        /// <summary>
        /// Load data
        /// </summary>
        public override void LoadData()
        {
            // Each call replaces DataObject with a new business object, which drops rows loaded
            // earlier and any unsaved grid edits.
            this.DataObject = new GARRERIA.HRMBusiness.HR.Hr_Employee_Position_Edit(this.GARRERIAMain);
            // The cast lets this form call the business object's own methods, such as
            // Check_Change, CheckEditValue and InsertUpdateData, on the same instance that
            // DataObject holds.
            pHr_Position = (GARRERIA.HRMBusiness.HR.Hr_Employee_Position_Edit)(this.DataObject);
            Organization = pHr_Position.view_organization_id;
            // Requires GARRERIAMain to be a GARRERIAMainBase and the system variable to return a
            // value. Otherwise the as-cast gives null, or ToString is called on null, and a
            // NullReferenceException follows.
            Structure = ((this.GARRERIAMain as GARRERIAMainBase).SystemVars.GetSystemVar("HR_ORGANIZATION.ORGANIZATION_STRUCTURE")).ToString();

        }
        /// <summary>
        /// Set Layout this form
        /// </summary>
        /// <param name="ftsmain">Main appication (for languages and databases)</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {

            // The menu is attached before base.LoadLayout. SaveLayout reads separators through the
            // grid's ContextMenuStrip and items through contextMenuGrid, so both must be this same
            // object.
            grid.ContextMenuStrip = contextMenuGrid;
            base.LoadLayout(ftsmain);
            //Set setting form
            ShowContextMenu = IntConstants.Get(655036) != 0;
            // Each toolbar visibility is an IntConstants number cast straight to
            // BarItemVisibility. No range check happens here, so an undefined number passes
            // through as is.
            ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655040);
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655044);
            ToolBar.SaveVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655048);
            ToolBar.FilterVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655052);
            ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655056);
            ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655060);
            ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655064);
            ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(655068);

            // Columns are looked up by the field name from the resource string and dereferenced
            // directly, so every named column must already exist from BindGrid.
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_CHECK")].Visible = IntConstants.Get(655072) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_EMPLOYEE_ID")].Visible = IntConstants.Get(655076) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_FULL_NAME")].Visible = IntConstants.Get(655080) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_START_DATE")].OptionsColumn.ReadOnly = IntConstants.Get(655084) != 0;
            //Layout lai chi so danh

            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            // Sets the view's group-panel option directly, apart from the ShowGroupPanel form
            // property that the constructor set.
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(655088) != 0;
            groupTop.Visible = IntConstants.Get(655092) != 0;
            // Selects the first listed row only when the grid has more data rows than the
            // IntConstants threshold, so an empty grid is never indexed.
            if (this.grid.ViewGrid.DataRowCount > IntConstants.Get(655096))
                this.grid.ViewGrid.SelectRow(IntConstants.Get(655100));

            // Mode update
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_START_DATE")].OptionsColumn.AllowEdit = IntConstants.Get(655104) != 0;
            // LayoutGrid also sets AllowEdit for every column from stored column info, so
            // whichever of the two runs later decides editability. menuGrid_Click reads this flag
            // to allow or refuse a bulk edit.
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_EMPLOYEE_ID")].OptionsColumn.AllowEdit = IntConstants.Get(655108) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_FULL_NAME")].OptionsColumn.AllowEdit = IntConstants.Get(655112) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_RECRUITS_NAME")].OptionsColumn.AllowEdit = IntConstants.Get(655116) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_HR_POSITION_NAME")].OptionsColumn.AllowEdit = IntConstants.Get(655120) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_GROUP_NAME")].OptionsColumn.AllowEdit = IntConstants.Get(655124) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_CALC_HOUR")].OptionsColumn.AllowEdit = IntConstants.Get(655128) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_DATE_END")].OptionsColumn.AllowEdit = IntConstants.Get(655132) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_ORGANIZATION_ID")].OptionsColumn.AllowEdit = IntConstants.Get(655136) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_DIRECT_ORG_ID")].OptionsColumn.AllowEdit = IntConstants.Get(655140) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_USER_NAME")].OptionsColumn.AllowEdit = IntConstants.Get(655144) != 0;
            this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_UPDATE_TIME")].OptionsColumn.AllowEdit = IntConstants.Get(655148) != 0;

        }
        #endregion
        #region---> Layout setting
        /// <summary>
        /// Runs the base layout first, then applies this form's overrides and the stored per-column
        /// settings on top of it.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // The auto-filter row flag and the header row height both come from IntConstants.
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(655152) != 0;
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(655156);
            // Takes each column's visible index from the grid manager, falling back to the
            // column's AbsoluteIndex when no stored value exists.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, GARRERIAStringUtils.GetResourceString("TABLE_HR_EMPLOYEE_POSITION"), col.FieldName, col.AbsoluteIndex);
            }
            // This loop assigns VisibleIndex again from LoadColumnInfo, so that value is the one
            // that stays after LayoutGrid. Width, edit, filter, caption and pinning are also taken
            // from the same record.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
            {
                // Stored settings are keyed by this form's Name, the employee-position table
                // resource and the column's field name.
                GARRERIAGridColumnInfo gridcolinfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, GARRERIAStringUtils.GetResourceString("TABLE_HR_EMPLOYEE_POSITION"), col.FieldName);
                col.VisibleIndex = gridcolinfo.VisibleIndex;
                col.Width = gridcolinfo.Width;
                col.OptionsColumn.AllowEdit = gridcolinfo.Enabled;
                col.OptionsFilter.AllowFilter = gridcolinfo.Filtered;
                col.Caption = gridcolinfo.DisplayName;
                // Pins the column to the left edge only when FixColumn is true. Any other value
                // unpins it.
                col.Fixed = (gridcolinfo.FixColumn == true ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None);
                // Adds a footer summary of the stored SumType only for columns marked IsSum. Other
                // columns keep whatever summary they already had.
                if (gridcolinfo.IsSum)
                {
                    grid.SetSummary(col, gridcolinfo.SumType);
                }
                // Only columns that implement IRequire take the Require flag. Required columns get
                // the system Info background so mandatory cells stand out.
                IRequire req = col as IRequire;
                if (req != null)
                {
                    req.Require = gridcolinfo.Require;
                    if (req.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }


            }

            // Japanese and Lao languages each get a specific grid font. Every other language keeps
            // the font already set.
            if (this.GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont(GARRERIAStringUtils.GetResourceString("FONT_TAHOMA_NORMAL"));
            }
            if (this.GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont(GARRERIAStringUtils.GetResourceString("FONT_UTM_AVO_NORMAL"));
            }
        }
        /// <summary>
        /// Binding Grid
        /// </summary>
        public override void BindGrid()
        {
            // Builds the grid from the business object's DataSet and main table. Each Set*Column
            // call below then looks up its field info by resource key, and BindData runs only
            // after every column is configured.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_CHECK")));
            // The two SetTextColumn flags come from IntConstants and count as true when nonzero.
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_EMPLOYEE_ID")), IntConstants.Get(655172) != 0, IntConstants.Get(655176) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_FULL_NAME")), IntConstants.Get(655180) != 0, IntConstants.Get(655184) != 0);
            //Date
            this.grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_START_DATE")), "", "");
            // Date columns are given empty strings for both format arguments.
            this.grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_END_DATE")), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_DEPT_NAME")), IntConstants.Get(655188) != 0, IntConstants.Get(655192) != 0);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_DATE_START")), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_CALC_HOUR")), IntConstants.Get(655196) != 0, IntConstants.Get(655200) != 0);
            this.grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_DATE_END")), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_RECRUITS_NAME")), IntConstants.Get(655204) != 0, IntConstants.Get(655208) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_POSITION_NAME")), IntConstants.Get(655212) != 0, IntConstants.Get(655216) != 0);
            // Uses the TABLE_HR_ORGANIZATION resource key as a field name.
            // GridColumnHeaderCustomDraw highlights the header under the same key.
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("TABLE_HR_ORGANIZATION")));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_HR_POSITION_NAME")), IntConstants.Get(655220) != 0, IntConstants.Get(655224) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_ORGANIZATION_ID")), IntConstants.Get(655228) != 0, IntConstants.Get(655232) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_DIRECT_ORG_ID")), IntConstants.Get(655236) != 0, IntConstants.Get(655240) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_HR_POSITION_ID")));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_GROUP_NAME")), IntConstants.Get(655244) != 0, IntConstants.Get(655248) != 0);
            //Combo Grid
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_POST_ID")), DataObject.DataSet.Tables[GARRERIAStringUtils.GetResourceString("TABLE_HR_POST")], GARRERIAStringUtils.GetResourceString("FIELD_POST_ID"), GARRERIAStringUtils.GetResourceString("FIELD_POST_ID"),
            (ComboComType)IntConstants.Get(655252),
            IntConstants.Get(655256) != 0);
            // Like the post combo before it, this combo reads its rows from a table that must
            // already be in DataObject.DataSet and passes the same field name as both of its field
            // arguments.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_SALARY_REGION_ID")), DataObject.DataSet.Tables[GARRERIAStringUtils.GetResourceString("TABLE_HR_SALARY_REGION")], GARRERIAStringUtils.GetResourceString("FIELD_SALARY_REGION_ID"), GARRERIAStringUtils.GetResourceString("FIELD_SALARY_REGION_ID"),
            (ComboComType)IntConstants.Get(655260),
            IntConstants.Get(655264) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_FORMALITY_ID")), DataObject.DataSet.Tables[GARRERIAStringUtils.GetResourceString("TABLE_HR_FORMALITY")], GARRERIAStringUtils.GetResourceString("FIELD_FORMALITY_ID"), GARRERIAStringUtils.GetResourceString("FIELD_FORMALITY_ID"),
            (ComboComType)IntConstants.Get(655268),
            IntConstants.Get(655272) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_DATE_START")), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_HAVE_TIME_KEEPING")));
            // The free combo takes its items from the TABLE_SHR_IS_CAL_TIME table in the same
            // DataSet.
            grid.SetFreeComboColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_IS_CAL_TIME_NAME")), DataObject.DataSet.Tables[GARRERIAStringUtils.GetResourceString("TABLE_SHR_IS_CAL_TIME")], GARRERIAStringUtils.GetResourceString("FIELD_IS_CAL_TIME_NAME"));
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_TYPE_TIME_CODE")));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_TYPE_TIME_NAME")), IntConstants.Get(655276) != 0, IntConstants.Get(655280) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_STRUCTURE_SALARY_ID")));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_STRUCTURE_SALARY_NAME")), IntConstants.Get(655284) != 0, IntConstants.Get(655288) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_LEVEL_SALARY_ID")));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_LEVEL_SALARY_NAME")), IntConstants.Get(655292) != 0, IntConstants.Get(655296) != 0);
            this.grid.SetLookupTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_NOTE")));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_NOTES")), IntConstants.Get(655300) != 0, IntConstants.Get(655304) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_BASE_SALARY")), IntConstants.Get(655308) != 0, IntConstants.Get(655312) != 0);
            // Update time is shown with the date-time format from the FONT_DATE_FORMAT_DATETIME
            // resource string.
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_UPDATE_TIME")), GARRERIAStringUtils.GetResourceString("FONT_DATE_FORMAT_DATETIME"));
            grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_USER_NAME")), IntConstants.Get(655316) != 0, IntConstants.Get(655320) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_IS_STOP_WORK")));
            grid.BindData();
            // Handlers are attached after BindData. Because += adds a new subscription, each
            // further BindGrid call makes both handlers run one more time per event.
            grid.ValidateColumn += new ValidateColumnEventHandler(grid_ValidateColumn);
            grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.grid_RowCellStyle);

        }
        /// <summary>
        /// Binding tree list
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the table literally named "HR_ORGANIZATION" in
            // DataObject.DataSet, with organization id as the key field. DataObject must already
            // exist when the constructor calls this.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["HR_ORGANIZATION"], GARRERIAStringUtils.GetResourceString("TABLE_HR_ORGANIZATION"), GARRERIAStringUtils.GetResourceString("FIELD_ORGANIZATION_ID"));
            // Each tree column's single flag comes from IntConstants and counts as true when
            // nonzero.
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("TABLE_HR_ORGANIZATION")), IntConstants.Get(655324) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_ORGANIZATION_ID")), IntConstants.Get(655328) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringUtils.GetResourceString("FIELD_HR_POSITION_NAME")), IntConstants.Get(655332) != 0);
            treeList.BindData();
        }
        #endregion

        #region---> Implement transfers.
        /// <summary>
        /// ** Get Dictiona form List
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicList(string tablename)
        {
            // Returns whatever form type the shared dictionary mapping gives for the table name.
            // This form adds no cases of its own.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Get Form Dic Edit Detail
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            // Returns the HRM dictionary edit-detail form type for the table name from the HRM
            // systems mapping.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion
        #region ---> Grid Event
        /// <summary>
        /// Bulk edit. The focused column's value is applied to every selected row. Only the item
        /// whose Name is "toolMnuUpdateValue" does anything; for any other sender the method
        /// returns without change.
        /// </summary>
        private void menuGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // The focused handle and selected handles are taken first, so the dialogs below
                // act on the selection as it was when the menu was clicked.
                int nrow = grid.ViewGrid.FocusedRowHandle;
                int[] Selectedrows = grid.ViewGrid.GetSelectedRows();
                string strelation = "";
                // Columns[ncol] is dereferenced directly, so a current column must exist.
                // AllowEdit is read before the sender is checked.
                string ncol = grid.CurrentColumnName;
                bool AllowEdit = ((GridView)grid.ViewGrid).Columns[ncol].OptionsColumn.AllowEdit;
                // strelation stays empty unless the focused handle reaches the IntConstants
                // threshold. In that case it takes the employee id of the focused row, and
                // ToString on a null cell throws.
                if (grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(655336))
                {
                    strelation = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAStringUtils.GetResourceString("FIELD_EMPLOYEE_ID")).ToString();
                    String AA = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAStringUtils.GetResourceString("FIELD_FULL_NAME")).ToString();
                    String BB = grid.ViewGrid.GetFocusedRowCellValue(GARRERIAStringUtils.GetResourceString("FIELD_HR_POSITION_NAME")).ToString();
                }
                // Nothing happens when there is no qualifying focused row or its employee id is
                // empty.
                if (strelation == string.Empty || strelation == null)
                    return;
                // The sender is cast to ToolStripMenuItem, and its Name property, not the field it
                // is stored in, selects the action.
                string nam = ((ToolStripMenuItem)sender).Name;
                if (nam == "toolMnuUpdateValue")
                {
                    if (AllowEdit)
                    {
                        // Combo columns go through a list picker that returns a value and a code,
                        // while other columns use a plain value dialog. ColumnEdit must be
                        // non-null for this test.
                        if (((GridView)grid.ViewGrid).Columns[ncol].ColumnEdit.EditorTypeName.ToString().Equals("ComboEdit"))
                        {
                            try
                            {
                                DataSet dsSource = ((GARRERIA.Base.Classes.ObjectBase)pHr_Position).DataSet;
                                String List = string.Empty;
                                String FieldValue = string.Empty;
                                String FieldCode = string.Empty;
                                ListType OrderBy = ListType.GRID;
                                String Columnname = ncol.ToUpper();
                                // Only three upper-cased field names set List. Any other combo
                                // column leaves List empty, so the picker never opens. For
                                // example, HR_POST_ID gives list HR_POST, value field POST_ID and
                                // code field POST_NAME.
                                switch (Columnname)
                                {
                                    case "HR_POSITION_ID":
                                        // The two branches differ only in FieldCode. In
                                        // multi-organization mode the position name is written
                                        // alongside the id, otherwise only the id column changes.
                                        if (GARRERIAMain.IsMultiOrganization == true)
                                        {
                                            List = "HR_POSITION";
                                            FieldValue = "HR_POSITION_ID";
                                            FieldCode = "HR_POSITION_NAME";
                                            OrderBy = ListType.GRID;
                                        }
                                        else
                                        {
                                            List = "HR_POSITION";
                                            FieldValue = "HR_POSITION_ID";
                                            OrderBy = ListType.GRID;
                                        }
                                        break;
                                    case "HR_POST_ID":
                                        List = "HR_POST";
                                        FieldCode = "POST_NAME";
                                        FieldValue = "POST_ID";
                                        // The post list's order type is an IntConstants number
                                        // cast to ListType. The other cases keep ListType.GRID.
                                        OrderBy = (ListType)IntConstants.Get(655352);
                                        break;
                                    case "HR_FORMALITY_ID":
                                        List = "F_FORMALITY";
                                        FieldValue = "FORMALITY_ID";
                                        break;
                                }
                                if (List != String.Empty)
                                {
                                    // Handles below zero, such as group rows, are skipped, so only
                                    // real DataRows are collected and later written.
                                    if (Selectedrows != null && Selectedrows.GetLength(0) > 0)
                                    {
                                        System.Collections.ArrayList al = new ArrayList();
                                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                        {
                                            if (Selectedrows[i] >= 0)
                                                al.Add(grid.ViewGrid.GetDataRow(Selectedrows[i]));
                                        }
                                        // The picker is given the business object's DataSet, the
                                        // list table, the order type and the value field, all set
                                        // by the switch above.
                                        FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, dsSource, List, OrderBy, FieldValue);
                                        DialogResult result = frm.ShowDialog();
                                        if (frm.DialogResult == DialogResult.OK)
                                        {
                                            // The picker's value must split on ';' into exactly
                                            // two parts. For example, "P01;Manager" writes P01
                                            // into the column and Manager into FieldCode when
                                            // FieldCode is set. One part or three parts writes
                                            // nothing.
                                            string selectedValue = frm.value.ToString();
                                            String[] strValue = selectedValue.Split(new Char[] { ';' });
                                            if (strValue.Length == 2)
                                            {
                                                try
                                                {
                                                    // BeginUpdate holds grid redraws while rows change,
                                                    // and EndUpdate sits in finally so drawing resumes
                                                    // even if a row write throws.
                                                    grid.ViewGrid.BeginUpdate();
                                                    for (int i = 0; i < al.Count; i++)
                                                    {
                                                        DataRow Selectrow = ((DataRow)al[i]);
                                                        Selectrow[ncol] = strValue[0].ToString();
                                                        if (FieldCode != string.Empty)
                                                        {
                                                            Selectrow[FieldCode] = strValue[1].ToString();
                                                        }
                                                        // Each row is committed with EndEdit before
                                                        // Check_Change sees it, which matches the per-row
                                                        // call GridTextBoxLookup makes after a lookup.
                                                        Selectrow.EndEdit();
                                                        bool b = pHr_Position.Check_Change(Selectrow);
                                                    }
                                                }
                                                finally
                                                {
                                                    grid.ViewGrid.EndUpdate();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMain.ExceptionManager.ProcessException(ex);
                            }
                        }
                        else
                        {
                            // Same row collection as the combo branch, but the dialog is built
                            // from the grid column itself and returns a single value.
                            if (Selectedrows != null && Selectedrows.GetLength(0) > 0)
                            {
                                System.Collections.ArrayList al = new ArrayList();
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (Selectedrows[i] >= 0)
                                        al.Add(grid.ViewGrid.GetDataRow(Selectedrows[i]));
                                }
                                GridColumn grid_col = ((GridView)grid.ViewGrid).Columns[ncol];
                                FrmAdd_Value_Column frm = new FrmAdd_Value_Column(GARRERIAMain, grid_col);
                                DialogResult result = frm.ShowDialog();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    try
                                    {
                                        grid.ViewGrid.BeginUpdate();
                                        for (int i = 0; i < al.Count; i++)
                                        {
                                            DataRow Selectrow = ((DataRow)al[i]);
                                            // frm.value is stored without conversion, so it must
                                            // fit the DataColumn's type or the assignment throws.
                                            Selectrow[ncol] = frm.value;
                                            Selectrow.EndEdit();
                                            bool b = pHr_Position.Check_Change(Selectrow);
                                        }
                                    }
                                    finally
                                    {
                                        grid.ViewGrid.EndUpdate();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shown when the focused column's AllowEdit is false. No rows are touched.
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_COLUMN_NOT_ALLOW_EDIT", "MSG_COLUMN_NOT_ALLOW_EDIT_CAPTION"));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the combo branch's inner try are rethrown to the click event's
                // caller. Errors inside it go to the exception manager.
                throw ex;
            }
        }

        /// <summary>
        /// Runs a permission check when a salary-region or position-id cell is validated. Other
        /// fields pass without any check.
        /// </summary>
        private void grid_ValidateColumn(object sender, ColumnInfoEventArgs e)
        {
            try
            {
                if (e.FieldName.Equals(GARRERIAStringUtils.GetResourceString("FIELD_SALARY_REGION_ID")))
                {
                    // Checks against both the GARRERIAFunctionCollection and
                    // MIRORIAFunctionCollection entries with DataAction.ExecuteAction.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_SALARY, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_SALARY, DataAction.ExecuteAction, "");
                }
                if (e.FieldName.Equals(GARRERIAStringUtils.GetResourceString("FIELD_HR_POSITION_ID")))
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_POSITION_EDIT_POSITION, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_POSITION_EDIT_POSITION, DataAction.ExecuteAction, "");
                }
            }
            catch (GARRERIAException exception)
            {
                // A GARRERIAException first refreshes the grid summary and then goes to the
                // exception manager. Any other exception goes straight to the manager.
                grid.ViewGrid.UpdateSummary();
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception1);
            }
        }

        /// <summary>
        /// Colors data cells on every repaint. The check column gets a specialty color, and every
        /// other column is colored by the business object's CheckEditValue verdict.
        /// </summary>
        private void grid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Handles below the IntConstants threshold, such as group or filter rows, are left
                // unstyled.
                if (e.RowHandle >= IntConstants.Get(655428))
                {

                    if (e.Column.FieldName.Equals(GARRERIAStringUtils.GetResourceString("FIELD_CHECK")))
                    {
                        // A DBNull check value makes Convert.ToBoolean throw, and the catch below
                        // passes that to the exception manager. A true value paints the specialty
                        // color.
                        if (Convert.ToBoolean(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)))
                        {
                            e.Appearance.BackColor = Functions.String2Color(GARRERIAStringUtils.GetResourceString("COLOR_POSITION_SPECIALTY"));
                        }
                    }
                    else
                    {
                        // CheckEditValue gets the row, field name and column type name. It returns
                        // 1 for the require color and -1 for the error color, and any other value,
                        // such as 0, keeps the default appearance.
                        int result = pHr_Position.CheckEditValue(grid.ViewGrid.GetDataRow(e.RowHandle), e.Column.FieldName, e.Column.ColumnType.Name);
                        if (result == 1)
                            e.Appearance.BackColor = Functions.String2Color(GARRERIAStringUtils.GetResourceString("COLOR_CELL_EDIT_REQUIRE"));
                        else if (result == -1)
                            e.Appearance.BackColor = Functions.String2Color(GARRERIAStringUtils.GetResourceString("COLOR_CELL_EDIT_ERROR"));
                    }
                }
            }
            catch (Exception exception1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception1);
            }
        }
        #endregion
        #region ---> Text box
        #region ---> LookUp Events

        #endregion
        #region---> Implement events / procedural
        #endregion
        /// <summary>
        /// impliment this method to process the text in text box change event of ucITextGridEdit.
        /// </summary>
        /// <param name="sendgrid">grid which contains the text box change event.</param>
        /// <param name="textbox">user control text change event trigger</param>
        /// <param name="nrow">active row </param>
        /// <param name="ncol">active column</param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            // Dispatches on the upper-cased field name of the edited column, so a lookup runs only
            // for the three listed columns. Check_Change runs afterwards for every column.
            try
            {
                string Columnname = ncol.FieldName.ToUpper();
                switch (Columnname)
                {
                    case "HR_POSITION_ID":
                        //Position
                        if (GARRERIAMain.IsMultiOrganization == true)
                        {
                            // Both values are read from the focused row, not from nrow, and
                            // ToString throws if either cell is null.
                            string OrgId = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("ORGANIZATION_ID").ToString();
                            string pos = ((GridView)grid.ViewGrid).GetFocusedRowCellValue("HR_POSITION_ID").ToString();
                            string listOrg = Organization;
                            // Every item of the list is compared, the first one included.
                            string[] oo = listOrg.Split(new Char[] { ';' });
                            int ii = 0;
                            // With Organization "A;B;C" and OrgId "B", the loop breaks at ii = 1
                            // and the lookup opens. With OrgId "D", ii ends at 3. An empty
                            // Organization splits into one empty item, so only an empty OrgId
                            // matches.
                            for (ii = 0; ii < oo.Length; ii++)
                            {
                                if (oo[ii] == OrgId)
                                {
                                    ProcessLookupColumnTree(sendgrid, textbox, "HR_ORGANIZATION", "ORGANIZATION_NAME", nrow, ncol, new String[] { "HR_ORGANIZATION_NAME", "ORGANIZATION_ID" }, new String[] { "HR_ORGANIZATION_NAME", "ORGANIZATION_ID" });
                                    break;
                                }
                            }
                            // ii equals oo.Length only when no item matched, so the "not in
                            // organization" message shows.
                            if (ii == oo.Length)
                            {
                                // The message is the localized text, then "!", then the row's
                                // position id.
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(Info.hr_org_position_not_in_org) + "!" + pos);
                            }
                        }
                        else
                        {
                            ProcessLookupColumnTree(sendgrid, textbox, "HR_ORGANIZATION", "ORGANIZATION_NAME", nrow, ncol, new String[] { "HR_ORGANIZATION_NAME", "ORGANIZATION_ID" }, new String[] { "HR_ORGANIZATION_NAME", "ORGANIZATION_ID" });
                        }
                        break;

                    case "HR_POST_ID":
                        // The organization id comes from row nrow under the TABLE_HR_ORGANIZATION
                        // resource key and is trimmed. A null cell makes ToString throw.
                        string id = grid.GetValue(nrow, GARRERIAStringUtils.GetResourceString("TABLE_HR_ORGANIZATION")).ToString().Trim();
                        bool b;
                        // When isSelect_Pos_By_Org is set and the id is neither empty nor the
                        // Structure value, posts are filtered by organization. Every other case
                        // uses the unfiltered POST_ID lookup.
                        if (GARRERIAMain.isSelect_Pos_By_Org)
                        {
                            // Single quotes in the id are doubled so the filter literal stays
                            // intact, so O'K becomes O''K. The prefix and suffix of the filter
                            // come from resource strings.
                            if (id != string.Empty && id != Structure)
                                b = ProcessLookupColumn(sendgrid, textbox, "HR_POST", GARRERIAStringUtils.GetResourceString("FILTER_ORGANIZATION_ID") + id.Replace("'", "''") + GARRERIAStringUtils.GetResourceString("LOGIC_STRING_DEFAULT1"), nrow, ncol, (string[])null, (string[])null);
                            else
                                b = ProcessLookupColumn(sendgrid, textbox, "HR_POST", "POST_ID", nrow, ncol, (string[])null, (string[])null);
                        }
                        else
                        {
                            b = ProcessLookupColumn(sendgrid, textbox, "HR_POST", "POST_ID", nrow, ncol, (string[])null, (string[])null);
                        }

                        // Runs for the edited row whatever the lookup returned, so a post change
                        // always goes through Position_Or_StartDate_Change.
                        pHr_Position.Position_Or_StartDate_Change(sendgrid.ViewGrid.GetDataRow(nrow));

                        break;
                    case "HR_FORMALITY_ID":
                        // The formality lookup passes FORMALITY_NAME in the first array and the
                        // FIELD_FULL_NAME resource key in the second.
                        bool b1 = ProcessLookupColumn(sendgrid, textbox, "F_FORMALITY", "FORMALITY_ID", nrow, ncol, new String[] { "FORMALITY_NAME" }, new String[] { GARRERIAStringUtils.GetResourceString("FIELD_FULL_NAME") });
                        break;
                }
                // Row nrow is passed to Check_Change after any column's edit, including columns
                // that match no case above.
                pHr_Position.Check_Change(((GridView)grid.ViewGrid).GetDataRow(nrow));
            }
            catch (Exception exception1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception1);
            }
        }
        /// <summary>
        /// Wraps every header's text and draws seven key columns in bold green. Each bold header
        /// creates a new Font on every draw.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Draw events without a column are ignored. Any exception raised while drawing is
                // swallowed by the empty catch, so the header keeps whatever appearance it had
                // reached.
                if (e.Column != null)
                {

                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    if (e.Column.FieldName == GARRERIAStringUtils.GetResourceString("TABLE_HR_ORGANIZATION"))
                    {
                        e.Appearance.ForeColor = Color.Green; e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == GARRERIAStringUtils.GetResourceString("FIELD_HR_POSITION_ID"))
                    {
                        e.Appearance.ForeColor = Color.Green; e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == GARRERIAStringUtils.GetResourceString("FIELD_POST_ID"))
                    {
                        e.Appearance.ForeColor = Color.Green; e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == GARRERIAStringUtils.GetResourceString("FIELD_IS_CAL_TIME_NAME"))
                    {
                        e.Appearance.ForeColor = Color.Green; e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == GARRERIAStringUtils.GetResourceString("FIELD_FORMALITY_ID"))
                    {
                        e.Appearance.ForeColor = Color.Green; e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == GARRERIAStringUtils.GetResourceString("FIELD_END_DATE"))
                    {
                        e.Appearance.ForeColor = Color.Green; e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName == GARRERIAStringUtils.GetResourceString("FIELD_BASE_SALARY"))
                    {
                        e.Appearance.ForeColor = Color.Green; e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Impliment this method to track the change event of the data grid,
        /// it can make on visible screen.
        /// </summary>
        public override void GridChanged()
        {
            // Adds nothing to the base change tracking.
            base.GridChanged();
        }
        #region ---> Implement procedures to the standard for this kind of screen

        public void DeleteAllRecord()
        {
        }

        /// <summary>
        /// Update, delete and copy are empty overrides here, so those toolbar actions do nothing on
        /// this form whatever their visibility. DeleteAllRecord is empty too.
        /// </summary>
        public override void UpdateRecord()
        {
        }

        public override void DeleteRecord()
        {
        }


        public override void CopyRecord()
        {
        }

        /// <summary>
        /// Closing is left entirely to the base form.
        /// </summary>
        public override void CloseForm()
        {
            base.CloseForm();
        }
        /// <summary>
        /// Impliment this event to track the close instruction of this winform.
        /// </summary>
        /// <param name="e">Return { bool Cancel }</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The layout is saved before DestroyCustomization runs. This override never sets
            // e.Cancel.
            SaveLayout(GARRERIAMain);

            this.DestroyCustomization();
        }
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // Saves the base grid layout first, then one record per context-menu item, and calls
            // UpdateLayoutInformation only when the menu exists.
            base.SaveLayout(ftsmain);
            if (this.contextMenuGrid != null)
            {
                for (int i = 0; i < contextMenuGrid.Items.Count; i++)
                {
                    ToolStripItem item = null;
                    // Separators are detected through the grid's ContextMenuStrip but items are
                    // read from contextMenuGrid, which LoadLayout attached to the grid. With the
                    // designer's four items, only the items at indexes 1 and 3 are saved.
                    if ((((Control)this.grid).ContextMenuStrip.Items[i] as ToolStripSeparator) == null)
                    {
                        item = contextMenuGrid.Items[i];
                        // Available items store their menu index as position, and hidden items
                        // store an IntConstants value instead. The remaining flags are fixed
                        // IntConstants values.
                        GARRERIAMain.GridManager.SaveColumnSettings(this.Name, GARRERIAStringUtils.GetResourceString("TABLE_NAME_CONTEXT_MENU"), item.Name, IntConstants.Get(655584) != 0, item.Available, item.Width, ((item.Available == true) ? i : IntConstants.Get(655588)), IntConstants.Get(655592), IntConstants.Get(655596) != 0, IntConstants.Get(655600) != 0, IntConstants.Get(655604) != 0, GARRERIAStringUtils.GetResourceString("LBL_LIST_COL_NAME_CONTEXT_MENU"), "");
                    }
                }
                GARRERIAMain.GridManager.UpdateLayoutInformation(this.Name);
            }
        }
        /// <summary>
        /// Impliment External service
        /// </summary>
        public override void PrintRecord()
        {
            // Prints checked rows. The summary is updated first, then rows are selected with the
            // filter expression from the FIELD_CHECK_COLUMN_NAME resource string.
            grid.ViewGrid.UpdateSummary();
            DataRow[] rows = this.DataObject.DataTable.Select(GARRERIAStringUtils.GetResourceString("FIELD_CHECK_COLUMN_NAME"));
            String strlen = string.Empty;
            if (rows.Length >= IntConstants.Get(655612))
            {
                foreach (DataRow row in rows)
                {
                    string empl = row[GARRERIAStringUtils.GetResourceString("FIELD_EMPLOYEE_ID")].ToString().Trim();
                    // Each employee id is trimmed, its quotes doubled, and wrapped in two resource
                    // strings. For ids E1 and E2 the text is prefix E1 suffix prefix E2 suffix.
                    strlen = strlen + GARRERIAStringUtils.GetResourceString("LOGIC_STRING_DEFAULT1") + empl.Replace("'", "''") + GARRERIAStringUtils.GetResourceString("LOGIC_STRING_DEFAULT3");
                }
                if (strlen.Length > IntConstants.Get(655624))
                {
                    Hr_Employee_Position pHr_Position_A4 = new Hr_Employee_Position(this.GARRERIAMain, IntConstants.Get(655628) != 0);
                    // Drops a fixed number of trailing characters, taken from IntConstants, from
                    // the joined list before it is passed on.
                    strlen = strlen.Remove(strlen.Length - IntConstants.Get(655632));
                    // The print form gets a fresh Hr_Employee_Position, the id list, an empty
                    // string, an IntConstants flag and today's date.
                    DialogResult result = new FrmHr_Employee_Position_Print(GARRERIAMain, pHr_Position_A4, strlen, string.Empty, IntConstants.Get(655636) != 0, System.DateTime.Today).ShowDialog();
                }
            }
        }
        #endregion

        #region[Event]
        private void btnOkAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string kq = string.Empty;
                // Filters on the check column and the end-date column, using expressions from
                // resource strings, so the grid shows only matching rows before the save prompt.
                this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_CHECK")].FilterInfo = new ColumnFilterInfo(GARRERIAStringUtils.GetResourceString("FIELD_CHECK_COLUMN_NAME"));
                this.grid.ViewGrid.Columns[GARRERIAStringUtils.GetResourceString("FIELD_END_DATE")].FilterInfo = new ColumnFilterInfo(GARRERIAStringUtils.GetResourceString("LOGIC_STRING_DEFAULT2"));

                this.grid.ViewGrid.UpdateSummary();
                // Only Yes saves. No and Cancel leave the form open with nothing written.
                if (GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("MSG_WANT_UPDATE", "MSG_ASK_UPDATE")) == DialogResult.Yes)
                {
                    // InsertUpdateData returns text. When it is longer than the IntConstants
                    // threshold, the user is offered a print, and that same text is passed to the
                    // print form as its selection.
                    kq = pHr_Position.InsertUpdateData();
                    if (kq.Length > IntConstants.Get(655644))
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MSG_ASK_PRINT", "MSG_ASK_PRINT_DATA")) == DialogResult.Yes)
                        {
                            Hr_Employee_Position pHr_Position_A4 = new Hr_Employee_Position(this.GARRERIAMain, IntConstants.Get(655652) != 0);
                            DialogResult result = new FrmHr_Employee_Position_Print(GARRERIAMain, pHr_Position_A4, kq
                                , string.Empty, IntConstants.Get(655656) != 0, System.DateTime.Today).ShowDialog();
                        }

                    }
                    // Set after any successful save, whether or not printing was offered. On a
                    // modally shown form this closes it with OK.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception exception)
            {
                // An exception skips the DialogResult assignment, so the form stays open after the
                // error is reported.
                GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container, which owns contextMenuGrid because the menu was
                // created with it, then lets the base form dispose the rest.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The handlers act on the menu items' Name values, not on their fields. toolMnuUpdateValue
        /// is named "toolMnuUpdateValue" and so is the item that triggers the bulk edit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Position_Exp_View_Edit));
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolMnuUpdateValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOkAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            //begin init
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            #region[TOP]
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            #endregion
            this.contextMenuGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(8, 78);
            this.groupGrid.Size = new System.Drawing.Size(559, 448);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(35, 424);

            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnOkAdd);
            this.groupTop.Size = new System.Drawing.Size(578, 72);
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.toolMnuUpdateValue,
            this.toolStripSeparator2,
            this.toolStripMenuItem1});
            this.contextMenuGrid.Name = "contextMenuGrid";
            this.contextMenuGrid.Size = new System.Drawing.Size(145, 80);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(141, 6);
            // 
            // toolMnuUpdateValue
            // 
            this.toolMnuUpdateValue.Image = ((System.Drawing.Image)(resources.GetObject("menuUpdateColumn.Image")));
            this.toolMnuUpdateValue.Name = "toolMnuUpdateValue";
            this.toolMnuUpdateValue.Size = new System.Drawing.Size(144, 22);
            this.toolMnuUpdateValue.Text = "UpdateColumn";
            this.toolMnuUpdateValue.Click += new System.EventHandler(this.menuGrid_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolstripSeperator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(141, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("menuRedo.Image")));
            this.toolStripMenuItem1.Name = "toolMnuReplacePosition";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 22);
            this.toolStripMenuItem1.Text = "Cancel";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.menuGrid_Click);

            // 
            // btnOkAdd
            // 
            this.btnOkAdd.HelpText = "";
            this.btnOkAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnOkAdd.Image")));
            this.btnOkAdd.Location = new System.Drawing.Point(561, 28);
            this.btnOkAdd.Name = "btnOkAdd";
            this.btnOkAdd.Size = new System.Drawing.Size(13, 17);
            this.btnOkAdd.TabIndex = 218;
            this.btnOkAdd.Text = "OK";
            this.btnOkAdd.ToolTip = "Click for exit i save";
            this.btnOkAdd.Click += new System.EventHandler(this.btnOkAdd_Click);
            // 
            // FrmHr_Employee_Position_Exp_View_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1152, 575);
            this.Name = "FrmHr_Employee_Position_Exp_View_Edit";
            this.Text = "~POSITION_QUERIE~";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }

}
