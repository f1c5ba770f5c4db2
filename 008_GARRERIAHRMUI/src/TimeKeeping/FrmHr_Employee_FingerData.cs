/*
 * Shows employee fingerprint records for a date range and a time device, using the tree list and
 * grid inherited from FrmDataEditList. The full constructor stores the range and device and sets
 * the relation field names. It then loads a Hr_Employee_FingerData object, binds and configures
 * the tree, focuses a node and applies the layout. It also fills a two-column list view with the
 * device rows whose flag column is true. Finally it asks the data object for a
 * duplicate-enrollment message and shows an error if that text is long enough.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_FingerData : FrmDataEditList
    {
        /// <summary>
        /// Null until the first LoadData call, after which it is the same object as
        /// base.DataObject. LoadData checks for null to decide whether to create the object or
        /// reload it.
        /// </summary>
        private Hr_Employee_FingerData employeeFingerData;

        /// <summary>
        /// Defaults to today and is replaced by the full constructor. It is passed to the data
        /// object only when LoadData creates it.
        /// </summary>
        private DateTime dayStart = DateTime.Today;

        private DateTime dayEnd = DateTime.Today;

        /// <summary>
        /// Its DataTable rows feed LoadEnrolledItems. The parameterless constructor leaves it null.
        /// </summary>
        private Dm_Time_Device timeDevice;

        /// <summary>
        /// Set in FocusedNodeChanged from the focused tree record's RelTreeListIdField value.
        /// </summary>
        private string focusedRecordId = string.Empty;

        private bool allowEditing;

        private int refreshTick;
        private string pendingKey = string.Empty;
        private Sdk_Pl fingerSdk = new Sdk_Pl();

        private WaitDialogForm waitDialog;
        private IContainer components;
        private GARRERIAButton firstButton;
        private GARRERIAButton secondButton;
        private GARRERIAGroupBox groupEnroll;
        private GARRERIAListView employeeListView;
        private GARRERIAGroupBox groupList;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIAGroupBox groupDateRange;
        private GARRERIAButton actionButton;
        private GARRERIAButton exportButton;
        private GARRERIAComboCom comboDevice;
        private GARRERIAComboCom comboEmployee;
        private GARRERIAButton refreshButton;
        private GARRERIAGroupBox groupOptions;
        private GARRERIAGroupBox groupTree;
        private GARRERIAButton collapseButton;
        private GARRERIAGroupBox groupFilter;
        private GARRERIADateCom dateEnd;
        private GARRERIADateCom dateStart;
        private GARRERIAButton clearButton;
        private GARRERIAButton moveUpButton;
        private GARRERIAButton moveDownButton;
        private GARRERIAButton selectAllButton;
        private GARRERIAButton clearAllButton;
        private GARRERIAButton deselectButton;
        private GARRERIARadioButton deviceRadioButton;
        private GARRERIARadioButton radioEnrolled;
        private GARRERIAShadowPanel shadowBottom;
        private Splitter splitter;

        /// <summary>
        /// Only builds the controls. No data object is created, so employeeFingerData stays null.
        /// </summary>
        public FrmHr_Employee_FingerData()
        {
            InitControl();
        }

        /// <summary>
        /// The base flag passed here comes from a configured integer compared against zero.
        /// </summary>
        public FrmHr_Employee_FingerData(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, Dm_Time_Device device)
            : base(ftsmain, IntConstants.Get(311620) != 0)
        {
            dayStart = day_start;
            dayEnd = day_end;
            timeDevice = device;
            // The tree id field and the grid id field use the same key. BindTreeList uses this key
            // and the parent key as the tree's id and parent columns.
            base.RelTreeListIdField = StringTable.Get(3162);
            base.RelGridIdField = StringTable.Get(3162);
            base.ParentRelGridIdField = StringTable.Get(10391);
            // The date editors and other controls are touched only after InitControl has run.
            InitControl();
            ((BaseEdit)dateStart.DateTime).EditValue = dayStart;
            ((BaseEdit)dateEnd.DateTime).EditValue = dayEnd;
            base.ShowTreeList = IntConstants.Get(311624) != 0;
            // Must come before BindTreeList, which reads base.DataObject.DataSet, and LoadData is
            // what assigns base.DataObject.
            LoadData();
            BindTreeList();
            base.ConfigGrid();
            ConfigTreeList();
            // Focuses the root node at a configured index, so the tree must already be bound and
            // hold at least that many nodes.
            treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(311628)]);
            base.LoadLayout();
            SetControls();
            AddListColumns();
            // Runs after AddListColumns so each item's text and one sub-item line up with the two
            // headers.
            LoadEnrolledItems();
            string duplicateMessage = employeeFingerData.Check_Enroll_Duplicate();
            // An error is shown only when the returned text is longer than a configured length,
            // for example any non-empty message if that length is 0.
            if (duplicateMessage.Length > IntConstants.Get(311632))
            {
                GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(648308), StringTable.Get(648373)) + StringTable.Get(602356) + duplicateMessage);
            }
        }

        /// <summary>
        /// Each header's text, width and alignment come from the string and integer tables. The
        /// alignment integer is cast to HorizontalAlignment.
        /// </summary>
        private void AddListColumns()
        {
            ColumnHeader firstColumnHeader = ((ListView)employeeListView).Columns.Add(StringTable.Get(629241), IntConstants.Get(309132), (HorizontalAlignment)IntConstants.Get(309136));
            ColumnHeader secondColumnHeader = ((ListView)employeeListView).Columns.Add(StringTable.Get(80933), IntConstants.Get(309140), (HorizontalAlignment)IntConstants.Get(309144));
        }

        /// <summary>
        /// Adds one item per device row whose flag column converts to true, showing two trimmed
        /// field values. A DBNull in the flag column makes Convert.ToBoolean throw.
        /// </summary>
        private void LoadEnrolledItems()
        {
            foreach (DataRow deviceRow in ((ObjectBase)timeDevice).DataTable.Rows)
            {
                if (Convert.ToBoolean(deviceRow[StringTable.Get(11042)]))
                {
                    ListViewItem deviceItem = new ListViewItem(deviceRow[StringTable.Get(629241)].ToString().Trim());
                    ListViewItem.ListViewSubItem listViewSubItem = deviceItem.SubItems.Add(deviceRow[StringTable.Get(80933)].ToString().Trim());
                    ListViewItem addedItem = ((ListView)employeeListView).Items.Add(deviceItem);
                }
            }
        }

        /// <summary>
        /// Builds the tree from a named table of the data object's DataSet, keyed by id and parent
        /// fields, and adds three text columns before binding.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(base.DataObject.DataSet.Tables[StringTable.Get(3119)], StringTable.Get(3162), StringTable.Get(10391));
            treeList.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(309148) != 0);
            treeList.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(309152) != 0);
            treeList.SetTextColumn(base.DataObject.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(309156) != 0);
            treeList.BindData();
        }

        /// <summary>
        /// The base handler runs first. The node's record is then cast to DataRowView, so a node
        /// without a DataRowView record would throw here.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            focusedRecordId = ((DataRowView)treeList.GetDataRecordByNode(node))[base.RelTreeListIdField].ToString();
        }

        /// <summary>
        /// After the base layout loads, toolbar button visibility and the edit permission of each
        /// listed grid column are set from configured integers. A column key missing from the grid
        /// would fail at its indexer.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(309160);
            base.ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(309164);
            base.ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(309168);
            base.ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(309172);
            base.ToolBar.SaveVisible = (BarItemVisibility)IntConstants.Get(309176);
            base.ToolBar.SaveNewVisible = (BarItemVisibility)IntConstants.Get(309180);
            base.ToolBar.SaveCloseVisible = (BarItemVisibility)IntConstants.Get(309184);
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(309188) != 0;
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = IntConstants.Get(309192) != 0;
            grid.ViewGrid.ColumnPanelRowHeight = IntConstants.Get(309196);
            grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(309200) != 0;
            grid.ViewGrid.Columns[StringTable.Get(123482)].OptionsColumn.AllowEdit = IntConstants.Get(309204) != 0;
            grid.ViewGrid.Columns[StringTable.Get(123509)].OptionsColumn.AllowEdit = IntConstants.Get(309208) != 0;
            grid.ViewGrid.Columns[StringTable.Get(123540)].OptionsColumn.AllowEdit = IntConstants.Get(309212) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(309216) != 0;
            grid.ViewGrid.Columns[StringTable.Get(1271)].OptionsColumn.AllowEdit = IntConstants.Get(309220) != 0;
            grid.ViewGrid.Columns[StringTable.Get(646975)].OptionsColumn.AllowEdit = IntConstants.Get(309224) != 0;
            grid.ViewGrid.Columns[StringTable.Get(647033)].OptionsColumn.AllowEdit = IntConstants.Get(309228) != 0;
            grid.ViewGrid.Columns[StringTable.Get(647064)].OptionsColumn.AllowEdit = IntConstants.Get(309232) != 0;
            grid.ViewGrid.Columns[StringTable.Get(647087)].OptionsColumn.AllowEdit = IntConstants.Get(309236) != 0;
            grid.ViewGrid.Columns[StringTable.Get(647114)].OptionsColumn.AllowEdit = IntConstants.Get(309240) != 0;
            grid.ViewGrid.Columns[StringTable.Get(11042)].OptionsColumn.AllowEdit = IntConstants.Get(309244) != 0;
            grid.ViewGrid.Columns[StringTable.Get(756685)].OptionsColumn.AllowEdit = IntConstants.Get(309248) != 0;
        }

        /// <summary>
        /// The first call builds the data object from the stored date range and keeps a typed
        /// reference to it. Later calls reload that same object instead of replacing it, so its
        /// range stays the one given at creation.
        /// </summary>
        public override void LoadData()
        {
            if (employeeFingerData == null)
            {
                base.DataObject = new Hr_Employee_FingerData(base.GARRERIAMain, dayStart, dayEnd);
                employeeFingerData = (Hr_Employee_FingerData)base.DataObject;
            }
            else
            {
                ((ObjectBase)employeeFingerData).LoadData();
            }
        }
    }
}
