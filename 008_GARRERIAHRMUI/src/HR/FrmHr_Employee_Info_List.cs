/*
 * Lists employee records in a grid on top of FrmDataList, and can add a tree of job titles beside
 * it. LoadData chooses how the data object is built. BindGrid then declares each grid column
 * against that object and binds once at the end. When the loaded table has a job-title id column,
 * the tree is also bound and linked to the grid through that id and its parent id. Column flags
 * and captions come from IntConstants and StringTable lookups. Both constructors that take a main
 * form hide the toolbar's new, edit and delete buttons.
 */
#region USING_DIRECTIVES
using System;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMUI.Systems;
using GARRERIA.ShareUI.HRM;

using IntConstants = Lookups.IntConstants;
using StringTable = Lookups.StringTable;

#endregion

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Info_List : GARRERIA.Base.Forms.FrmDataList
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Builds only the designer parts: no grid, tree, actions or layout are bound, and the
        /// toolbar buttons stay as they are.
        /// </summary>
        public FrmHr_Employee_Info_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the list over a supplied DataSet narrowed by condition and val. The base receives
        /// the view's own table name together with ds, condition, val and allowempty.
        /// </summary>
        public FrmHr_Employee_Info_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Hr_Employee_Info_View._TableName, condition, val, allowempty)
        {
            InitializeComponent();

            // The tree is set up only when the loaded table carries the job-title id column;
            // otherwise the form shows the grid alone. DataObject is read here, so it must already
            // be set when the base constructor returns.
            if (this.DataObject.DataTable.Columns.Contains(Hr_Employee_Info_View._JobTitleID))
            {
                // Grid rows and tree nodes are matched on the job-title id, and ParentID supplies
                // the grid-side parent link that mirrors the tree's hierarchy.
                this.RelTreeListIdField = Hr_Employee_Info_View._JobTitleID;
                this.RelGridIdField = Hr_Employee_Info_View._JobTitleID;
                this.ParentRelGridIdField = Hr_Employee_Info_View._ParentID;
                // The tree is shown only when the looked-up constant is nonzero. A zero value
                // hides it but leaves it bound.
                this.ShowTreeList = IntConstants.Get(582724) != 0;
                // The tree is bound before it is configured, the same bind-then-configure order
                // used for the grid below.
                this.BindTreeList();
                this.ConfigTreeList();
            }

            // Same sequence as the other constructor: bind columns, configure the grid, wire
            // actions, then load the layout once the columns exist.
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();

            // With new, edit and delete hidden, the form is read-only from the toolbar. Edit forms
            // are still built through GetfrmDataEditDetail.
            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;

            // Focuses the first root node only when the tree has nodes, because Nodes[0] on an
            // empty collection would throw. The collection stays empty when the tree branch above
            // was skipped.
            if (this.treeList.Nodes.Count > 0)
            {
                int n = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }
        }

        public FrmHr_Employee_Info_List(GARRERIAMain ftsmain)
            : base(ftsmain, Hr_Employee_Info_View._TableName)
        {
            InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();

            this.toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Chooses the data source from Mode. In SelectDataTable mode the view is built over the
        /// form's DataSet and Condition, so it shows only the rows the caller asked for. In any
        /// other mode it is built from the main form alone.
        /// </summary>
        public override void LoadData()
        {
            if (this.Mode == Base.ShareObject.DataSetMode.SelectDataTable)
            {
                this.DataObject = new Hr_Employee_Info_View(this.GARRERIAMain, this.DataSet, this.Condition);
            }
            else
            {
                this.DataObject = new Hr_Employee_Info_View(this.GARRERIAMain);
            }
        }

        /// <summary>
        /// Defines every grid column against DataObject and binds the grid once at the end.
        /// CreateGrid has to run first, because each Set call below configures a column of the grid
        /// it creates.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.TableName);
            // Each text column gets its field info by name plus two flags, and each flag is true
            // only when its constant is nonzero. For example, if IntConstants.Get(582172) returns
            // 0 and IntConstants.Get(582176) returns 1, this column gets false, true.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(582172) != 0, IntConstants.Get(582176) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(123482)), IntConstants.Get(582180) != 0, IntConstants.Get(582184) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(123509)), IntConstants.Get(582188) != 0, IntConstants.Get(582192) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(123540)), IntConstants.Get(582196) != 0, IntConstants.Get(582200) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(48992)), IntConstants.Get(582204) != 0, IntConstants.Get(582208) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49013)), IntConstants.Get(582212) != 0, IntConstants.Get(582216) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(582220) != 0, IntConstants.Get(582224) != 0);
            // The sex column is a combo whose choices come from Hr_Employee_Sex for this main
            // form, not from a table in the DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Sex), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
            // Date columns take only the field info and no flags.
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Birthday));
            // Unlike the text columns, the number column receives the constant itself rather than
            // a nonzero test.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Family_Dependents), IntConstants.Get(582228));
            // Combo arguments run as: field, lookup table from the same DataSet, display field,
            // value field, display type, flag. Here marital status shows DictionaryDetailName from
            // Sys_DictionaryDetail.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Family_Marital_Status), this.DataObject.DataSet.Tables[ShareTableName.Sys_DictionaryDetail], ShareFieldName.Sys_DictionaryDetail.DictionaryDetailName, ShareFieldName.Hr_Employee_Info.Family_Marital_Status, GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582236) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49032)), IntConstants.Get(582240) != 0, IntConstants.Get(582244) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(28117)), IntConstants.Get(582248) != 0, IntConstants.Get(582252) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49055)), IntConstants.Get(582256) != 0, IntConstants.Get(582260) != 0);

            // Identity, passport and tax-code columns are named through Hr_Employee_Info field
            // constants rather than StringTable lookups.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Id_Number), IntConstants.Get(582264) != 0, IntConstants.Get(582268) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Id_Issue_Date));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Id_Issue_Place), IntConstants.Get(582272) != 0, IntConstants.Get(582276) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612326)), IntConstants.Get(582280) != 0, IntConstants.Get(582284) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612373)), IntConstants.Get(582288) != 0, IntConstants.Get(582292) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Passport_Number), IntConstants.Get(582296) != 0, IntConstants.Get(582300) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Passport_Issue_Date));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Passport_Issue_Place), IntConstants.Get(582304) != 0, IntConstants.Get(582308) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Passport_Expiration_Date));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612426)), IntConstants.Get(582312) != 0, IntConstants.Get(582316) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Personal_Tax_Code), IntConstants.Get(582320) != 0, IntConstants.Get(582324) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Personal_Tax_Code_Date_Effective));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Info._Personal_Tax_Code_Issue_Place), IntConstants.Get(582328) != 0, IntConstants.Get(582332) != 0);

            // The remaining columns are named through StringTable. Combo lookup tables are taken
            // from DataObject.DataSet by name, and DataTableCollection's string indexer returns
            // null when no table has that name.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(188668)), IntConstants.Get(582336) != 0, IntConstants.Get(582340) != 0);
            // This lookup table and its display and value field pair are reused by two later combo
            // columns, so changing one here does not change the others.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(184837)), this.DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582348) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(184887)), this.DataObject.DataSet.Tables[StringTable.Get(136418)], StringTable.Get(184910), StringTable.Get(184887), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582356) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188710)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188737)));
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49195)), IntConstants.Get(582360) != 0, IntConstants.Get(582364) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49226)), IntConstants.Get(582368) != 0, IntConstants.Get(582372) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49245)), IntConstants.Get(582376) != 0, IntConstants.Get(582380) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(49268)), this.DataObject.DataSet.Tables[StringTable.Get(136314)], StringTable.Get(915128), StringTable.Get(49268), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582388) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49303)), IntConstants.Get(582392) != 0, IntConstants.Get(582396) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49336)), IntConstants.Get(582400) != 0, IntConstants.Get(582404) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(49373)), this.DataObject.DataSet.Tables[StringTable.Get(136170)], StringTable.Get(915167), StringTable.Get(49373), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582412) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(49394)), this.DataObject.DataSet.Tables[StringTable.Get(136291)], StringTable.Get(915307), StringTable.Get(49394), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582420) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(45140)), this.DataObject.DataSet.Tables[StringTable.Get(45111)], StringTable.Get(45169), StringTable.Get(45140), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582428) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49417)), IntConstants.Get(582432) != 0, IntConstants.Get(582436) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(582440) != 0, IntConstants.Get(582444) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(582448) != 0, IntConstants.Get(582452) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(582456) != 0, IntConstants.Get(582460) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(582464) != 0, IntConstants.Get(582468) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49534)), IntConstants.Get(582472) != 0, IntConstants.Get(582476) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49551)), IntConstants.Get(582480) != 0, IntConstants.Get(582484) != 0);
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(398156)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(341725)));
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(125088)));
            // These two combos each use their own lookup table, display field and value field, all
            // read through StringTable.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(25636)), this.DataObject.DataSet.Tables[StringTable.Get(25844)], StringTable.Get(25881), StringTable.Get(25636), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582492) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(25989)), this.DataObject.DataSet.Tables[StringTable.Get(26022)], StringTable.Get(26055), StringTable.Get(25989), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582500) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612767)), IntConstants.Get(582504) != 0, IntConstants.Get(582508) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(612798)), this.DataObject.DataSet.Tables[StringTable.Get(146939)], StringTable.Get(915334), StringTable.Get(612798), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582516) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612827)), IntConstants.Get(582520) != 0, IntConstants.Get(582524) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189039)), IntConstants.Get(582528) != 0, IntConstants.Get(582532) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189058)), IntConstants.Get(582536) != 0, IntConstants.Get(582540) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189083)), IntConstants.Get(582544) != 0, IntConstants.Get(582548) != 0);
            // Here the value field differs from the column's own field. This table and field pair
            // is repeated by another combo column further down.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(189266)), this.DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(189293), StringTable.Get(189320), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582556) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(189158)), this.DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(189185), StringTable.Get(189212), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582564) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(189100)), this.DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582572) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612934)), IntConstants.Get(582576) != 0, IntConstants.Get(582580) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612953)), IntConstants.Get(582584) != 0, IntConstants.Get(582588) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(244485)), IntConstants.Get(582592) != 0, IntConstants.Get(582596) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(613057)), this.DataObject.DataSet.Tables[StringTable.Get(136485)], StringTable.Get(189293), StringTable.Get(189320), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582604) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(613030)), this.DataObject.DataSet.Tables[StringTable.Get(136572)], StringTable.Get(189185), StringTable.Get(189212), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582612) != 0);
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(613003)), this.DataObject.DataSet.Tables[StringTable.Get(136460)], StringTable.Get(184860), StringTable.Get(184837), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582620) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(286631)), IntConstants.Get(582624) != 0, IntConstants.Get(582628) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422047)), IntConstants.Get(582632) != 0, IntConstants.Get(582636) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422086)), IntConstants.Get(582640) != 0, IntConstants.Get(582644) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422125)), IntConstants.Get(582648) != 0, IntConstants.Get(582652) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422164)), IntConstants.Get(582656) != 0, IntConstants.Get(582660) != 0);
            // Job-title columns use the same Hr_Employee_Job_Title fields that key the tree, so
            // the grid shows the values the tree is built from.
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Job_Title._Job_Title_Id), IntConstants.Get(582664) != 0, IntConstants.Get(582668) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Job_Title._Job_Title_Name), IntConstants.Get(582672) != 0, IntConstants.Get(582676) != 0);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Job_Title._Parent_Id), IntConstants.Get(582680) != 0, IntConstants.Get(582684) != 0);
            // The last combo follows the same argument order, with its lookup table found by name
            // in the same DataSet.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(StringTable.Get(3463)), this.DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), GARRERIA.Base.Controls.ComboComType.NameOnly, IntConstants.Get(582692) != 0);
            // BindData runs only after all columns are declared, so every column setting is in
            // place when data is attached.
            this.grid.BindData();
        }

        /// <summary>
        /// Builds the tree from the Hr_Employee_Job_Title table in the same DataSet as the grid.
        /// Each node is keyed by Job_Title_Id and hung under the node whose Job_Title_Id equals its
        /// Parent_Id. For example, a row with Parent_Id 5 becomes a child of the row whose
        /// Job_Title_Id is 5.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[ShareTableName.Hr_Employee_Job_Title],
                GARRERIA.ShareBusiness.HR.Hr_Employee_Job_Title._Job_Title_Id, GARRERIA.ShareBusiness.HR.Hr_Employee_Job_Title._Parent_Id);
            // Each tree text column takes one flag, which is true when its constant is nonzero.
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Job_Title._Job_Title_Id), IntConstants.Get(582696) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Job_Title._Parent_Id), IntConstants.Get(582700) != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(Hr_Employee_Job_Title._Job_Title_Name), IntConstants.Get(582704) != 0);
            // Data is bound after the three columns are declared, matching the grid's order.
            this.treeList.BindData();
        }

        /// <summary>
        /// Runs the base layout first, so the header height set here is the value that remains.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // A header row 80 pixels tall leaves room for the multi-line captions that
            // GridColumnHeaderCustomDraw produces.
            this.grid.ViewGrid.ColumnPanelRowHeight = 80;
        }

        /// <summary>
        /// The node argument is unused. On each focus change the grid's indicator width is resized
        /// from its current RowCount, so the row indicator fits the rows now shown.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Turns on word wrap for each column header caption, which pairs with the tall header row
        /// from LayoutGrid.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Header parts with no column behind them have a null Column and are left
                // unchanged.
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the new edit form in frmDataEditDetail instead of returning it. The form receives
        /// this list, isnew, the row id, the form's Condition and a flag that is true when its
        /// constant is nonzero.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            this.frmDataEditDetail = new FrmHr_Employee_Info_EditDetail(this.GARRERIAMain, this, isnew, IntConstants.Get(582716) != 0, id, this.Condition);
        }

        /// <summary>
        /// Resolves the dictionary edit-list form type for a table name through GetTypeHRMDic,
        /// without any local mapping.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        #endregion

        #region Interface

        #endregion

        #region EVENTS

        #endregion
    }
}
