/*
 * Lists records for a chosen report period and groups them under a tree list built from a
 * parent/child unit table. The period combo supplies a start and end date, and a
 * Hr_Employee_Info_Temp_Web_Quick object holds the data set that both the grid and the tree bind
 * to. The runtime constructor fixes the order of work: it builds the controls, chooses the period,
 * creates the data object, then binds and configures the grid and tree against that object.
 * mDay_Start and mDay_End are shared state, written by the period code and read by LoadData on
 * every reload. Tree nodes and grid rows are linked through the Tree_Unit_No_Id column, and
 * opening a row passes its Hr_Employee_Info_Temp_Id to the detail form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

using GARRERIA.Base.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;

using Resources;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// FrmHr_Employee_Info_Approved_List
    /// </summary>
    public partial class FrmHr_Employee_Info_Approved_List : FrmDataList_Layout
    {
        #region Field
        /// <summary>
        /// Typed reference to the same object stored in the base class's DataObject. It stays null
        /// until the first LoadData call, and LoadData uses that null to tell creation apart from
        /// reloading.
        /// </summary>
        private Hr_Employee_Info_Temp_Web_Quick mDataObject = null;
        /// <summary>
        /// Start of the date range handed to the data object on reload. It is today until
        /// LoadDataForm replaces it with the chosen period's DayStart, and it changes again
        /// whenever the period combo changes.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// End of that range, set in the same places as mDay_Start from the period's DayEnd.
        /// </summary>
        public DateTime mDay_End = DateTime.Today;
        #endregion Field
        /// <summary>
        /// Key of the last focused tree node, read from its RelTreeListIdField column.
        /// FocusedNodeChanged resets it to empty first, so a failed lookup leaves it empty instead
        /// of keeping the previous node's key.
        /// </summary>
        string mTree_Unit_No_Id = string.Empty;

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHr_Employee_Info_Approved_List()
            : base()
        {
            // This constructor only builds the controls; it does not create the data object or
            // bind the grid and tree itself.
            InitializeComponent();   
        }

        /// <summary>
        /// Runtime constructor; the base receives the main window and a caption taken from
        /// StringTable.
        /// </summary>
        public FrmHr_Employee_Info_Approved_List(GARRERIAMain ftsmain)
            : base(ftsmain, StringTable.Get(1656923))
        {
            // The controls must exist before LoadDataForm fills cboPeriod and the date boxes.
            InitializeComponent();
            // Choosing the period here sets mDay_Start and mDay_End before any data work starts.
            LoadDataForm();
            // On this first call mDataObject is still null, so LoadData only creates the data
            // object and returns without calling mDataObject.LoadData. Whatever that object holds
            // after construction is what BindGrid and BindTreeList see.
            LoadData();
            // BindGrid reads DataObject.DataSet and its field info, so it depends on the object
            // created just above.
            BindGrid();
            // Tree nodes and grid rows are matched on Tree_Unit_No_Id, and Parent_Tree_Unit_No_id
            // is the grid's parent link. These must be set before the tree is bound, and
            // FocusedNodeChanged reads RelTreeListIdField later.
            RelTreeListIdField = "Tree_Unit_No_Id";
            RelGridIdField = "Tree_Unit_No_Id";
            ParentRelGridIdField = "Parent_Tree_Unit_No_id";
            // Whether the tree is shown depends on an IntConstants value, not on the data.
            ShowTreeList = IntConstants.Get(573324) != 0;            
            // BindTreeList reads mDataObject directly, so it also needs the earlier LoadData call
            // to have created it.
            BindTreeList();
            // A node is focused only when the tree has more nodes than an IntConstants threshold,
            // and the node focused is the one at another IntConstants index.
            if (treeList.Nodes.Count > IntConstants.Get(573328))
                treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(573332)]);
            // Grid configuration, the base layout load and tree configuration all run after the
            // grid and tree are bound, in that order.
            ConfigGrid();
            base.LoadLayout();
            ConfigTreeList();	
        }

        #endregion Constructor
        /// <summary>
        /// Runs the base layout loading first. It then sets the toolbar's New button visibility
        /// from an IntConstants value cast to BarItemVisibility, so within this call the base
        /// cannot overwrite that setting.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.NewVisible = (BarItemVisibility)IntConstants.Get(572320);
        }
        /// <summary>
        /// LoadDataForm
        /// </summary>
        private void LoadDataForm()
        {
            System.Collections.ArrayList listTemp;

            // Gets the period list from ReportPeriod.LoadReportPeriod with an IntConstants flag,
            // and cboPeriod.Set loads it into the combo.
            listTemp = ReportPeriod.LoadReportPeriod(GARRERIAMain, IntConstants.Get(572324) != 0);
            cboPeriod.Set(listTemp);
            // Each pass overwrites SelectedIndex, so the selection left behind is the last index
            // the loop visits. For instance, a start of 2 and a step of 3 over 10 items visits 2,
            // 5 and 8 and leaves 8 selected. If the start is not below the item count, the loop
            // selects nothing.
            for (int i = IntConstants.Get(572328); i < cboPeriod.ComboBox.Properties.Items.Count; i += IntConstants.Get(572332))
            {
                cboPeriod.ComboBox.SelectedIndex = i;
            }
            // The selected item is cast and dereferenced without a check, so the combo must hold
            // at least one period and the loop must have selected one.
            ReportPeriod periodTemp = (ReportPeriod)(cboPeriod.ComboBox.SelectedItem);

            // The date boxes and the fields receive the same period bounds;
            // cboPeriod_SelectChanged repeats these four assignments when the user picks another
            // period.
            txtDayStart.DateTime.EditValue = periodTemp.DayStart;
            txtDayEnd.DateTime.EditValue = periodTemp.DayEnd;
            // LoadData reads these fields, not the date boxes, so edits made in the boxes do not
            // change these fields anywhere in this form's code.
            this.mDay_Start = periodTemp.DayStart;
            this.mDay_End = periodTemp.DayEnd;

        }

        /// <summary>
        /// LoadData
        /// </summary>
        public override void LoadData()
        {
            // Null marks the first call. The data object is created, stored in both DataObject and
            // mDataObject, and the method returns without setting dates or loading.
            if (mDataObject == null)
            {
                // Constructed with the main window and an IntConstants flag.
                this.DataObject = new Hr_Employee_Info_Temp_Web_Quick(GARRERIAMain, IntConstants.Get(572336) != 0);
                this.mDataObject = (Hr_Employee_Info_Temp_Web_Quick)DataObject;
                return;
            }
            // Later calls push the current period bounds and an IntConstants-driven Is_Submit flag
            // into the data object before it reloads, so a period change takes effect only on the
            // next LoadData.
            mDataObject.day_start = this.mDay_Start;
            mDataObject.day_end = this.mDay_End;
            mDataObject.Is_Submit = IntConstants.Get(572340) != 0;
            mDataObject.LoadData();
        }
        /// <summary>
        /// BindGrid
        /// </summary>
        public override void BindGrid()
        {
            
            // The grid structure comes from the data object's data set, table and table name.
            // Every column call below looks its field up through DataObject.GetFieldInfo, so
            // BindGrid must run after LoadData has created the data object.
            grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);   
            // Each text column takes two boolean settings, each an IntConstants value compared
            // with zero. Most field names come from StringTable, and a few are written as
            // literals.
            grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(572344) != 0, IntConstants.Get(572348) != 0);
            
			// Hr_Employee_Info_Temp_Id is named literally because GetfrmDataEditDetail reads this
			// column by exactly that name from the focused row.
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Hr_Employee_Info_Temp_Id"), IntConstants.Get(572352) != 0, IntConstants.Get(572356) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(48992)), IntConstants.Get(572360) != 0, IntConstants.Get(572364) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49013)), IntConstants.Get(572368) != 0, IntConstants.Get(572372) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(572376) != 0, IntConstants.Get(572380) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3724)), IntConstants.Get(572384) != 0, IntConstants.Get(572388) != 0);
            
            // Date columns are set with two empty strings for their trailing arguments.
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49032)), IntConstants.Get(572392) != 0, IntConstants.Get(572396) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(28117)), IntConstants.Get(572400) != 0, IntConstants.Get(572404) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49055)), IntConstants.Get(572408) != 0, IntConstants.Get(572412) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25718)), IntConstants.Get(572416) != 0, IntConstants.Get(572420) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(25741)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25780)), IntConstants.Get(572424) != 0, IntConstants.Get(572428) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25821)), IntConstants.Get(572432) != 0, IntConstants.Get(572436) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(49918)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49078)), IntConstants.Get(572440) != 0, IntConstants.Get(572444) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(50049)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49119)), IntConstants.Get(572448) != 0, IntConstants.Get(572452) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(50172)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49148)), IntConstants.Get(572456) != 0, IntConstants.Get(572460) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49195)), IntConstants.Get(572464) != 0, IntConstants.Get(572468) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49226)), IntConstants.Get(572472) != 0, IntConstants.Get(572476) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49245)), IntConstants.Get(572480) != 0, IntConstants.Get(572484) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49268)), IntConstants.Get(572488) != 0, IntConstants.Get(572492) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49303)), IntConstants.Get(572496) != 0, IntConstants.Get(572500) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49336)), IntConstants.Get(572504) != 0, IntConstants.Get(572508) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49373)), IntConstants.Get(572512) != 0, IntConstants.Get(572516) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49394)), IntConstants.Get(572520) != 0, IntConstants.Get(572524) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(45140)), IntConstants.Get(572528) != 0, IntConstants.Get(572532) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49417)), IntConstants.Get(572536) != 0, IntConstants.Get(572540) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49438)), IntConstants.Get(572544) != 0, IntConstants.Get(572548) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49459)), IntConstants.Get(572552) != 0, IntConstants.Get(572556) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49484)), IntConstants.Get(572560) != 0, IntConstants.Get(572564) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49513)), IntConstants.Get(572568) != 0, IntConstants.Get(572572) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49534)), IntConstants.Get(572576) != 0, IntConstants.Get(572580) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(49551)), IntConstants.Get(572584) != 0, IntConstants.Get(572588) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(364106)), IntConstants.Get(572592) != 0, IntConstants.Get(572596) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(612621)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612664)), IntConstants.Get(572600) != 0, IntConstants.Get(572604) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(181383)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(26092)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(181414)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612740)), IntConstants.Get(572608) != 0, IntConstants.Get(572612) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612767)), IntConstants.Get(572616) != 0, IntConstants.Get(572620) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(300911)), IntConstants.Get(572624) != 0, IntConstants.Get(572628) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612299)), IntConstants.Get(572632) != 0, IntConstants.Get(572636) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(572640) != 0, IntConstants.Get(572644) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(398156)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(341725)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(125088)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25636)), IntConstants.Get(572648) != 0, IntConstants.Get(572652) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(25989)), IntConstants.Get(572656) != 0, IntConstants.Get(572660) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(286631)), IntConstants.Get(572664) != 0, IntConstants.Get(572668) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422047)), IntConstants.Get(572672) != 0, IntConstants.Get(572676) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422086)), IntConstants.Get(572680) != 0, IntConstants.Get(572684) != 0);
            
            // The only check-box column in the grid.
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(StringTable.Get(11042)));
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612798)), IntConstants.Get(572688) != 0, IntConstants.Get(572692) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612827)), IntConstants.Get(572696) != 0, IntConstants.Get(572700) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612864)), IntConstants.Get(572704) != 0, IntConstants.Get(572708) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612326)), IntConstants.Get(572712) != 0, IntConstants.Get(572716) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612373)), IntConstants.Get(572720) != 0, IntConstants.Get(572724) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612426)), IntConstants.Get(572728) != 0, IntConstants.Get(572732) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(188668)), IntConstants.Get(572736) != 0, IntConstants.Get(572740) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(184837)), IntConstants.Get(572744) != 0, IntConstants.Get(572748) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(184887)), IntConstants.Get(572752) != 0, IntConstants.Get(572756) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188710)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(188737)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612709)), IntConstants.Get(572760) != 0, IntConstants.Get(572764) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612453)), IntConstants.Get(572768) != 0, IntConstants.Get(572772) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(612529)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612482)), IntConstants.Get(572776) != 0, IntConstants.Get(572780) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(612574)), "", "");
            
            // Number columns take a single IntConstants integer instead of two flags; the second
            // one comes further down.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(437615)), IntConstants.Get(572784));
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422125)), IntConstants.Get(572788) != 0, IntConstants.Get(572792) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(422164)), IntConstants.Get(572796) != 0, IntConstants.Get(572800) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189039)), IntConstants.Get(572804) != 0, IntConstants.Get(572808) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189058)), IntConstants.Get(572812) != 0, IntConstants.Get(572816) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612909)), IntConstants.Get(572820) != 0, IntConstants.Get(572824) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189100)), IntConstants.Get(572828) != 0, IntConstants.Get(572832) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189158)), IntConstants.Get(572836) != 0, IntConstants.Get(572840) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189266)), IntConstants.Get(572844) != 0, IntConstants.Get(572848) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(189083)), IntConstants.Get(572852) != 0, IntConstants.Get(572856) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612934)), IntConstants.Get(572860) != 0, IntConstants.Get(572864) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612953)), IntConstants.Get(572868) != 0, IntConstants.Get(572872) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(612978)), IntConstants.Get(572876) != 0, IntConstants.Get(572880) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(613003)), IntConstants.Get(572884) != 0, IntConstants.Get(572888) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(613030)), IntConstants.Get(572892) != 0, IntConstants.Get(572896) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(613057)), IntConstants.Get(572900) != 0, IntConstants.Get(572904) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(244485)), IntConstants.Get(572908) != 0, IntConstants.Get(572912) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(613084)), IntConstants.Get(572916) != 0, IntConstants.Get(572920) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(613105)), IntConstants.Get(572924) != 0, IntConstants.Get(572928) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(613126)), IntConstants.Get(572932) != 0, IntConstants.Get(572936) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(613155)), IntConstants.Get(572940) != 0, IntConstants.Get(572944) != 0);
            
			// The tree key, unit code and parent key appear here under the same literal names that
			// RelGridIdField, ParentRelGridIdField and BindTreeList use, which lets grid rows and
			// tree nodes be matched.
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Tree_Unit_No_Id"), IntConstants.Get(572948) != 0, IntConstants.Get(572952) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Ads_Tree_Unit_Code"), IntConstants.Get(572956) != 0, IntConstants.Get(572960) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo("Parent_Tree_Unit_No_id"), IntConstants.Get(572964) != 0, IntConstants.Get(572968) != 0);
            
            // Four consecutive date columns, configured the same way as the earlier ones.
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1656643)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1600298)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1656674)), "", "");
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1656707)), "", "");
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609133)), IntConstants.Get(572972) != 0, IntConstants.Get(572976) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609172)), IntConstants.Get(572980) != 0, IntConstants.Get(572984) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609211)), IntConstants.Get(572988) != 0, IntConstants.Get(572992) != 0);
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(1609250)), IntConstants.Get(572996) != 0, IntConstants.Get(573000) != 0);
            
            // Second number column, again with one IntConstants integer.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(StringTable.Get(1656778)), IntConstants.Get(573004));
            
			grid.SetTextColumn(this.DataObject.GetFieldInfo(StringTable.Get(3384)), IntConstants.Get(573008) != 0, IntConstants.Get(573012) != 0);
            
            grid.SetDateColumn(this.DataObject.GetFieldInfo(StringTable.Get(1656831)), "", "");
            // Binding happens once, after every column has been configured.
            grid.BindData();
        }
        /// <summary>
        /// FocusedNodeChanged Event
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Cleared before anything else, so the key stays empty if the base call or the row
                // lookup below throws.
                mTree_Unit_No_Id = string.Empty;
                // The base handles the node change first; the key is read afterwards.
                base.FocusedNodeChanged(node);                               
                // The node's data record is cast to DataRowView, and its RelTreeListIdField column
                // gives the key as text, here the row's Tree_Unit_No_Id. If no record comes back,
                // the indexer throws and the catch below handles it.
                mTree_Unit_No_Id = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                // Sizes the row indicator to the view's current row count.
                grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            }
            catch (Exception exc)
            {
                // Any exception goes to the application's exception manager instead of propagating
                // to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #region TreeList
        /// <summary>
        /// BindTreeList
        /// </summary>
        public override void BindTreeList()
        {
            // Builds the tree from the data set's c_TB_Tree_Unit_No table, with Tree_Unit_No_Id as
            // node key and Parent_Tree_Unit_No_id as parent key. It reads mDataObject, so LoadData
            // must have created that object first.
            treeList.CreateTreeList(mDataObject.DataSet.Tables[Hr_Employee_Info_Temp_Web_Quick.c_TB_Tree_Unit_No], "Tree_Unit_No_Id", "Parent_Tree_Unit_No_id");
			// The same three columns the grid shows, each with one IntConstants flag.
			treeList.SetTextColumn(mDataObject.GetFieldInfo("Tree_Unit_No_Id"), IntConstants.Get(573016) != 0);
            treeList.SetTextColumn(mDataObject.GetFieldInfo("Parent_Tree_Unit_No_id"), IntConstants.Get(573020) != 0);
            treeList.SetTextColumn(mDataObject.GetFieldInfo("Ads_Tree_Unit_Code"), IntConstants.Get(573024) != 0);

            treeList.BindData();

        }
        #endregion TreeList
        /// <summary>
        /// Creates the detail form for the focused grid row and stores it in
        /// frmDataEditDetail_Layout. It passes the isnew and id arguments, an IntConstants flag,
        /// the base Condition and the row's own Hr_Employee_Info_Temp_Id.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            
            // The row is indexed without a null check, so a grid row must be focused. This ID
            // comes from the row, independently of the id argument, and both are passed on.
            string ID = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["Hr_Employee_Info_Temp_Id"].ToString();
            frmDataEditDetail_Layout = new FrmHr_Employee_Info_Approved_EditDetail(GARRERIAMain, this, isnew, IntConstants.Get(573028) != 0, id, Condition, ID);
        }
        #region SearchPanel

        
        /// <summary>
        /// cboPeriod_SelectChanged
        /// </summary>
        private void cboPeriod_SelectChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Runs on every combo change and copies the new period into the date boxes and the
                // two fields. It does not reload, so the grid keeps its old rows until LoadData
                // runs.
                ReportPeriod period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                txtDayStart.DateTime.EditValue = period.DayStart;
                txtDayEnd.DateTime.EditValue = period.DayEnd;
                this.mDay_Start = period.DayStart;
                this.mDay_End = period.DayEnd;
            }
            catch (GARRERIAException exc)
            {   
                // Only GARRERIAException reaches this handler; other exception types from the cast
                // or the property reads propagate out of the event.
                GARRERIAMain.ExceptionManager.ProcessException(exc);                
            }
        }
        /// <summary>
        /// btnApply_Click Event
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // The refresh button's click lands here. Because the data object already exists,
            // LoadData reloads using the current mDay_Start and mDay_End.
            LoadData();
        }
        #endregion SearchPanel
    }
}
