/*
 * Shows a tree list and a grid built from tables in one data object's DataSet, and lets the user
 * add, edit and update grid rows for the node in focus. The data-taking constructor must run
 * LoadData first, because that first call creates DataObject, which BindTreeList and BindGrid then
 * read. When the tree focus moves, FocusedNodeChanged stores the node's ids in strRelGridId and
 * strRelTreeListId and asks the business object whether each is closed, then enables or locks
 * buttons and grid columns. btnAdd_Click and btnRefresh_Click both act on strRelGridId, and
 * btnAdd_Click and grid_ChooseRow reload through RefreshData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.Training;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.Training
{
    public partial class FrmHr_Training_Employee_Main : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject: after the first LoadData both refer to the same instance, and
        /// all business calls on this form go through this field.
        /// </summary>
        private Hr_Training_Employee_Main cls_Hr_Training_Employee_Main;
        /// <summary>
        /// Set from constants by FocusedNodeChanged and LoadLayout; grid_ChooseRow reloads the data
        /// only when it is true.
        /// </summary>
        private bool bNewRow = false;
        private int m_App;
        private IContainer components;
        /// <summary>
        /// Holds the focused node's RelTreeListIdField value; btnAdd_Click, btnRefresh_Click and
        /// the closed-course check use it. It stays empty until a node gains focus.
        /// </summary>
        private string strRelGridId = string.Empty;
        /// <summary>
        /// Holds the focused node's ParentRelGridIdField value; FocusedNodeChanged passes it to the
        /// second closed-course check.
        /// </summary>
        private string strRelTreeListId = string.Empty;

        /// <summary>
        /// Builds the controls only; this constructor loads and binds no data, so DataObject and
        /// cls_Hr_Training_Employee_Main stay unset.
        /// </summary>
        public FrmHr_Training_Employee_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: set relation field names, build controls, create the data object, bind
        /// and configure the tree and grid, pick the first node, then apply the layout.
        /// </summary>
        public FrmHr_Training_Employee_Main(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            strRelGridId = string.Empty;
            strRelTreeListId = string.Empty;
            // The tree and grid relation fields share the name that BindTreeList uses as the tree
            // key, and the parent field matches the tree's parent column, so FocusedNodeChanged
            // can read both ids from a node's row.
            RelTreeListIdField = StringTable.Get(57337);
            RelGridIdField = StringTable.Get(57337);
            ParentRelGridIdField = StringTable.Get(57394);
            InitializeComponent();
            ShowTreeList = IntConstants.Get(25076) != 0;
            // On this first call LoadData only creates DataObject; BindTreeList and BindGrid below
            // would fail on an unset DataObject if this ran later.
            LoadData();
            BindTreeList();
            BindGrid();
            ConfigGrid();
            ConfigTreeList();

            // The node count is checked against a constant before indexing Nodes, so an empty tree
            // gets no focus call rather than an index error.
            if(TreeList.Nodes.Count > IntConstants.Get(25080))
                this.TreeList.SetFocusedNode(TreeList.Nodes[IntConstants.Get(25084)]);
            // Runs after BindGrid, so the grid columns that the layout step touches by name
            // already exist.
            LoadLayout();
            ShowTextFooter = IntConstants.Get(25088) != 0;
            ShowContextMenu = IntConstants.Get(25092) != 0;
            WindowState = (FormWindowState)IntConstants.Get(25096);
        }

        /// <summary>
        /// On the first call this creates the business object, stores it both as DataObject and in
        /// the typed field, and returns without reloading. Later calls reload the existing object
        /// instead. RefreshData depends on that first call having happened.
        /// </summary>
        public override void LoadData()
        {
            if (cls_Hr_Training_Employee_Main == null)
            {
                this.DataObject = new Hr_Training_Employee_Main(GARRERIAMain, IntConstants.Get(24264) != 0);
                cls_Hr_Training_Employee_Main = (Hr_Training_Employee_Main)DataObject;
                return;
            }
            cls_Hr_Training_Employee_Main.LoadData();
        }

        /// <summary>
        /// Builds the grid over DataObject's main table and registers one editor per field. Text
        /// columns take two flags, number columns a precision value, and combo columns take either
        /// a fixed list (sex, result status) or a lookup table from the same DataSet with its
        /// display and value fields. BindData runs only after every column is set up.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4761)), IntConstants.Get(24268) != 0, IntConstants.Get(24272) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(24276) != 0, IntConstants.Get(24280) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(24284) != 0, IntConstants.Get(24288) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(1271)), "", "");
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3724)), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(24292) != 0, IntConstants.Get(24296) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(24300) != 0, IntConstants.Get(24304) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(24308) != 0, IntConstants.Get(24312) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(24316) != 0, IntConstants.Get(24320) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(5304)), IntConstants.Get(24324) != 0, IntConstants.Get(24328) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(25636)), DataObject.DataSet.Tables[StringTable.Get(25844)], StringTable.Get(25881), StringTable.Get(25636), (ComboComType)IntConstants.Get(24332), IntConstants.Get(24336) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3463)), DataObject.DataSet.Tables[StringTable.Get(3486)], StringTable.Get(3509), StringTable.Get(3463), (ComboComType)IntConstants.Get(24340), IntConstants.Get(24344) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(3536)), DataObject.DataSet.Tables[StringTable.Get(3571)], StringTable.Get(3606), StringTable.Get(3536), (ComboComType)IntConstants.Get(24348), IntConstants.Get(24352) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(57297)), IntConstants.Get(24356));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(42580)), DataObject.DataSet.Tables[StringTable.Get(45401)], StringTable.Get(42615), StringTable.Get(42580), (ComboComType)IntConstants.Get(24360), IntConstants.Get(24364) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(57308)), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(56737)), IntConstants.Get(24368) != 0, IntConstants.Get(24372) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(57337)), IntConstants.Get(24376) != 0, IntConstants.Get(24380) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(45202)), IntConstants.Get(24384) != 0, IntConstants.Get(24388) != 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(57394)), IntConstants.Get(24392) != 0, IntConstants.Get(24396) != 0);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(42498)), DataObject.DataSet.Tables[StringTable.Get(45356)], StringTable.Get(42537), StringTable.Get(42498), (ComboComType)IntConstants.Get(24400), IntConstants.Get(24404) != 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(51142)), IntConstants.Get(24408));
            grid.SetNumberColumn(DataObject.GetFieldInfo(StringTable.Get(57445)), IntConstants.Get(24412));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(57488)));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(StringTable.Get(51519)), Status_Training.GetResultStatus(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(10931)), IntConstants.Get(24416) != 0, IntConstants.Get(24420) != 0);
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(57503)));
            grid.SetCheckColumn(DataObject.GetFieldInfo(StringTable.Get(57518)));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(57537)), IntConstants.Get(24424) != 0, IntConstants.Get(24428) != 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(57556)), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(StringTable.Get(57579)), "", "");
            // Button column; GridButtonClick opens the document form when a button in the column
            // with this name is clicked.
            grid.SetButton(DataObject.GetFieldInfo(StringTable.Get(57600)), StringTable.Get(57613));
            grid.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(24432) != 0, IntConstants.Get(24436) != 0);
            grid.BindData();
            // Each call to BindGrid adds another subscription, so the handler runs once per call
            // made; the constructor calls it once.
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(grid_EmployeesAgreement_RowCellStyle);
        }

        /// <summary>
        /// Colors only the cells of one check column, based on that row's value. A null or DBNull
        /// value keeps the default look. Otherwise the value is converted to Int16 and compared
        /// with a constant: equal gets one color, anything else gets the other, each parsed by
        /// Functions.String2Color. Errors here, such as a value that cannot convert, go to
        /// ExceptionManager and are not thrown while painting.
        /// </summary>
        void grid_EmployeesAgreement_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == StringTable.Get(57488))
                {
                    var result = grid.ViewGrid.GetRowCellValue(e.RowHandle, StringTable.Get(57488));
                    if (result != null && result != DBNull.Value)
                    {
                        if (Convert.ToInt16(result) == IntConstants.Get(24440))
                        {
                            e.Appearance.BackColor = Functions.String2Color(StringTable.Get(11055));
                        }
                        else
                        {
                            e.Appearance.BackColor = Functions.String2Color(StringTable.Get(33361));
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e1);
            }
        }

        /// <summary>
        /// Sets grid view options from constants and gives even rows a WhiteSmoke background, then
        /// subscribes grid_ChooseRow; each call adds one more subscription.
        /// </summary>
        protected override void ConfigGridOther()
        {
            grid.ViewGrid.OptionsSelection.EnableAppearanceFocusedCell = IntConstants.Get(24444) != 0;
            grid.ViewGrid.FocusRectStyle = (DrawFocusRectStyle)IntConstants.Get(24448);
            grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(24452) != 0;
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(24456) != 0;
            grid.ViewGrid.OptionsView.ShowFooter = IntConstants.Get(24460) != 0;
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = (ShowFilterPanelMode)IntConstants.Get(24464);
            grid.ViewGrid.OptionsSelection.MultiSelect = IntConstants.Get(24468) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = IntConstants.Get(24472) != 0;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = IntConstants.Get(24476) != 0;
            grid.ViewGrid.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
            grid.ViewGrid.BorderStyle = (DevExpress.XtraEditors.Controls.BorderStyles)IntConstants.Get(24480);
            grid.ChooseRow += new SelectRowEventHandler(grid_ChooseRow);
        }

        /// <summary>
        /// Runs when a row is chosen. It reads the chosen row's values and calls RefreshData only
        /// when bNewRow is set. Both the form's own exception type and any other exception are
        /// passed to ExceptionManager, so nothing escapes this handler.
        /// </summary>
        private void grid_ChooseRow(object sender, SelectRowEventArgs e)
        {
            try
            {
                var wv = e.rowvalue;
                var grid = this.grid.ViewGrid.FocusedRowHandle;
                var ahh = (Guid)wv[StringTable.Get(4761)];
                var ee = wv[StringTable.Get(4996)].ToString();
                if(bNewRow)
                {
                    RefreshData();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception er)
            {
                GARRERIAMain.ExceptionManager.ProcessException(er);
            }
        }

        /// <summary>
        /// Builds the tree from its own table in the same DataSet, linking each node to its parent
        /// by the key and parent fields, with three read-only-flagged text columns.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(DataObject.DataSet.Tables[StringTable.Get(45243)], StringTable.Get(57337), StringTable.Get(57394));
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(57337)), IntConstants.Get(24484) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(57394)), IntConstants.Get(24488) != 0);
            treeList.SetTextColumn(DataObject.GetFieldInfo(StringTable.Get(45202)), IntConstants.Get(24492) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// Base configuration runs first; only the editable flag is changed afterwards.
        /// </summary>
        public override void ConfigTreeList()
        {
            base.ConfigTreeList();
            TreeList.OptionsBehavior.Editable = IntConstants.Get(24496) != 0;
        }

        /// <summary>
        /// Clears both ids, lets the base handle the focus change, then reads the node's row to get
        /// its own id and its parent id.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            try
            {
                strRelGridId = string.Empty;
                strRelTreeListId = string.Empty;
                // Both ids are cleared first, so if reading the node's row throws, they are left
                // empty and not holding the previous node's values.
                base.FocusedNodeChanged(node);
                strRelGridId = ((DataRowView)TreeList.GetDataRecordByNode(node))[RelTreeListIdField].ToString();
                strRelTreeListId = ((DataRowView)TreeList.GetDataRecordByNode(node))[ParentRelGridIdField].ToString();
                int result = IntConstants.Get(24500);
                // The indicator width follows the grid's current row count.
                grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
                // Each id gets its own closed-course check; a return of 0 on either one selects
                // the first branch below.
                short test = cls_Hr_Training_Employee_Main.Check_Training_Course_Is_Closed(strRelTreeListId);
                result = cls_Hr_Training_Employee_Main.Check_Training_Course_Is_Closed(strRelGridId);
                // Example: test=1, result=0 gives the inner if; test=0, result=2 gives the inner
                // else; test=1, result=1 gives the outer else. Each branch sets bNewRow, the
                // button states, grid editing and per-column AllowEdit from its own constants.
                if (test == 0 || result == 0)
                {
                    // Only the node's own id result picks between the two constant sets for
                    // bNewRow and the Add and Refresh buttons.
                    if (result == 0)
                    {
                        bNewRow = IntConstants.Get(24504) != 0;
                        btnAdd.Enabled = IntConstants.Get(24508) != 0;
                        btnRefresh.Enabled = IntConstants.Get(24512) != 0;
                    }
                    else
                    {
                        btnAdd.Enabled = IntConstants.Get(24516) != 0;
                        bNewRow = IntConstants.Get(24520) != 0;
                        btnRefresh.Enabled = IntConstants.Get(24524) != 0;
                    }
                    grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(24528) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(24532) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(24536) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(56737)].OptionsColumn.AllowEdit = IntConstants.Get(24540) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57337)].OptionsColumn.AllowEdit = IntConstants.Get(24544) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(45202)].OptionsColumn.AllowEdit = IntConstants.Get(24548) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57394)].OptionsColumn.AllowEdit = IntConstants.Get(24552) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(42498)].OptionsColumn.AllowEdit = IntConstants.Get(24556) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(24560) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(24564) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = IntConstants.Get(24568) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(10391)].OptionsColumn.AllowEdit = IntConstants.Get(24572) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(25636)].OptionsColumn.AllowEdit = IntConstants.Get(24576) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(24580) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3536)].OptionsColumn.AllowEdit = IntConstants.Get(24584) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(42580)].OptionsColumn.AllowEdit = IntConstants.Get(24588) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57308)].OptionsColumn.AllowEdit = IntConstants.Get(24592) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57445)].OptionsColumn.AllowEdit = IntConstants.Get(24596) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(51519)].OptionsColumn.AllowEdit = IntConstants.Get(24600) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(10931)].OptionsColumn.AllowEdit = IntConstants.Get(24604) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57488)].OptionsColumn.AllowEdit = IntConstants.Get(24608) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57518)].OptionsColumn.AllowEdit = IntConstants.Get(24612) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57503)].OptionsColumn.AllowEdit = IntConstants.Get(24616) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57537)].OptionsColumn.AllowEdit = IntConstants.Get(24620) != 0;
                }
                else
                {
                    // This branch sets no AllowEdit value for the check column set in the first
                    // branch, so that column keeps whatever value it had before.
                    btnAdd.Enabled = IntConstants.Get(24624) != 0;
                    bNewRow = IntConstants.Get(24628) != 0;
                    btnRefresh.Enabled = IntConstants.Get(24632) != 0;
                    grid.ViewGrid.OptionsBehavior.Editable = IntConstants.Get(24636) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(24640) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(24644) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(56737)].OptionsColumn.AllowEdit = IntConstants.Get(24648) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57337)].OptionsColumn.AllowEdit = IntConstants.Get(24652) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(45202)].OptionsColumn.AllowEdit = IntConstants.Get(24656) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57394)].OptionsColumn.AllowEdit = IntConstants.Get(24660) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(42498)].OptionsColumn.AllowEdit = IntConstants.Get(24664) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(4591)].OptionsColumn.AllowEdit = IntConstants.Get(24668) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(24672) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = IntConstants.Get(24676) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(10391)].OptionsColumn.AllowEdit = IntConstants.Get(24680) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(25636)].OptionsColumn.AllowEdit = IntConstants.Get(24684) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3463)].OptionsColumn.AllowEdit = IntConstants.Get(24688) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(3536)].OptionsColumn.AllowEdit = IntConstants.Get(24692) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(42580)].OptionsColumn.AllowEdit = IntConstants.Get(24696) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57308)].OptionsColumn.AllowEdit = IntConstants.Get(24700) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57445)].OptionsColumn.AllowEdit = IntConstants.Get(24704) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(51519)].OptionsColumn.AllowEdit = IntConstants.Get(24708) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(10931)].OptionsColumn.AllowEdit = IntConstants.Get(24712) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57518)].OptionsColumn.AllowEdit = IntConstants.Get(24716) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57537)].OptionsColumn.AllowEdit = IntConstants.Get(24720) != 0;
                    this.grid.ViewGrid.Columns[StringTable.Get(57503)].OptionsColumn.AllowEdit = IntConstants.Get(24724) != 0;
                }
            }

            catch (GARRERIAException ex)
            {
                // Only this form's exception type is caught and reported; any other exception
                // propagates to the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Base layout is applied first. Then toolbar items, the Delete and Copy buttons, bNewRow,
        /// button enabling, the filter panel, the auto-filter row and AllowEdit on nine columns are
        /// set from constants. These values hold until the next FocusedNodeChanged overwrites them.
        /// </summary>
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(24728);
            ToolBar.SaveNewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(24732);
            ToolBar.EditVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(24736);
            ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(24740);
            ToolBar.PreviousVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(24744);
            ToolBar.RefreshVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(24748);
            ToolBar.UndoVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(24752);
            btnDelete.Visible = IntConstants.Get(24756) != 0;
            btnCopy.Visible = IntConstants.Get(24760) != 0;
            btnAdd.Enabled = IntConstants.Get(24764) != 0;
            bNewRow = IntConstants.Get(24768) != 0;
            btnRefresh.Enabled = IntConstants.Get(24772) != 0;
            ((GridView)this.grid.ViewGrid).OptionsView.ShowFilterPanelMode = (DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode)IntConstants.Get(24776);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(24780) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(24784) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(24788) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(42580)].OptionsColumn.AllowEdit = IntConstants.Get(24792) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(56737)].OptionsColumn.AllowEdit = IntConstants.Get(24796) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(57337)].OptionsColumn.AllowEdit = IntConstants.Get(24800) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(45202)].OptionsColumn.AllowEdit = IntConstants.Get(24804) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(57394)].OptionsColumn.AllowEdit = IntConstants.Get(24808) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(42498)].OptionsColumn.AllowEdit = IntConstants.Get(24812) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(51142)].OptionsColumn.AllowEdit = IntConstants.Get(24816) != 0;
        }

        /// <summary>
        /// Acts only when the focused row handle is at least a constant and the clicked column has
        /// the button column's name. It builds the course key by joining two cell values with a
        /// separator. It then resolves the organization id for the person value as of the server's
        /// date, and opens the document form modally.
        /// </summary>
        public override void GridButtonClick(GARRERIADataGrid buttongrid, DevExpress.XtraEditors.Controls.EditorButton button, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            if(grid.ViewGrid.FocusedRowHandle >= IntConstants.Get(24836))
            {
                if (ncol.Name == StringTable.Get(57600))
                {
                    string id = string.Empty;
                    string ma_bp = string.Empty;
                    string hr_course_id = string.Empty;
                    string createdby = string.Empty;
                    string tbname = HR_Table_Name.HR_TRAINING_EMPLOYEE;
                    hr_course_id = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(45202)).ToString() + StringTable.Get(8512) + grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(42498)).ToString();
                    createdby = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4996)).ToString();
                    id = grid.ViewGrid.GetFocusedRowCellValue(StringTable.Get(4761)).ToString();

                    // Server time is used, not the local clock, so the organization lookup uses
                    // the same date on every client.
                    DateTime currentDate = Functions.GetDateTimeServer(GARRERIAMain);
                    string strPrOrganizationId = Hr_Employee_Position.GetPrOrganizationIdMaxByDate(GARRERIAMain, createdby, currentDate);

                    Form frm = new HRMUI.HR.FrmHr_Document_Filestream_EditList(GARRERIAMain, createdby, ma_bp, hr_course_id, string.Empty, tbname, id, strPrOrganizationId);
                    // The dialog is owned by the shared main form, so it stays in front of that
                    // form while open.
                    frm.Owner = MainFormHolder.SharedForm;
                    DialogResult result = frm.ShowDialog();
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reloads through the business object, expands every tree node and sets group auto-expand
        /// from a constant. It needs LoadData to have created cls_Hr_Training_Employee_Main first.
        /// </summary>
        private void RefreshData()
        {
            cls_Hr_Training_Employee_Main.LoadData();
            TreeList.ExpandAll();
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = IntConstants.Get(24840) != 0;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only runs when strRelGridId is longer than a constant and Check_Training_Course
        /// succeeds. That check supplies the start date passed to the employee picker. The picker's
        /// title gets a separator and the course name appended, and is restored if the dialog
        /// returns the expected result.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (strRelGridId.Length > IntConstants.Get(24844))
                {
                    DateTime endDate = DateTime.Today;
                    DateTime startDate = DateTime.Today;
                    if (cls_Hr_Training_Employee_Main.Check_Training_Course(strRelGridId, out startDate, out endDate))
                    {
                        FrmList_Employee frm = new FrmList_Employee(GARRERIAMain, strRelGridId, startDate);
                        string frmText = frm.Text;
                        frm.Text = frmText + StringTable.Get(4915) + Hr_Training_Course.Get_Training_Course_Name(GARRERIAMain, strRelGridId);
                        if ((int)frm.ShowDialog() == IntConstants.Get(24848))
                        {
                            frm.Text = frmText;
                            if (frm.tblEmployee != null)
                            {
                                foreach (DataRow dtrNew in frm.tblEmployee.Rows)
                                {
                                    // Rows whose state differs from a constant and whose selection
                                    // field is 0 are deleted. Example: five rows with two
                                    // unselected leave three rows after AcceptChanges.
                                    if ((int)dtrNew.RowState != IntConstants.Get(24852))
                                    {
                                        if (Convert.ToInt16(dtrNew[StringTable.Get(11905)]) == 0)
                                        {
                                            dtrNew.Delete();
                                        }
                                    }
                                }

                                // AcceptChanges removes rows marked deleted from the table, so the
                                // count below includes only the rows that were kept.
                                frm.tblEmployee.AcceptChanges();

                                if (frm.tblEmployee.Rows.Count > IntConstants.Get(24856))
                                {
                                    // Inserts the kept employees with the course id and the
                                    // picker's content. On success the user is informed and the
                                    // data reloads; on failure the error message is joined with
                                    // the business object's error text.
                                    if (cls_Hr_Training_Employee_Main.Insert_Em_To_Hr_Traning_Employee(frm.tblEmployee, strRelGridId, frm.list_content))
                                    {
                                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57620)));
                                        RefreshData();
                                    }
                                    else
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(StringTable.Get(57665)) + cls_Hr_Training_Employee_Main.error);
                                   }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception x)
            {
                // Shows the full exception text and then rethrows it unchanged, so the caller
                // still receives the error.
                GARRERIAMessageBox.ShowErrorMessage(x.ToString());
                throw;
            }
        }

        /// <summary>
        /// Saves pending grid edits through DataObject.UpdateData first, then runs the content
        /// update for the focused node's id. If UpdateData throws, the content update is never
        /// attempted.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                this.DataObject.UpdateData();
                string trainingName = strRelGridId;
                // A true result shows the success message and returns; false shows a different
                // message. Exceptions are rethrown unchanged.
                if(cls_Hr_Training_Employee_Main.UpdateTo_HrTrainingEmployee_WithContent(trainingName))
                {
                    GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(57700));
                    return;
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(StringTable.Get(57665));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
