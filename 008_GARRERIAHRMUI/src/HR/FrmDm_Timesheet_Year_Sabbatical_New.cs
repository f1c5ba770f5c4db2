/*
 * Shows the yearly sabbatical timesheet as a list form built on FrmDataEditList, with a tree list
 * and a grid fed by one Dm_Timesheet_Year_Sabbatical_New business object. Each constructor shows a
 * wait dialog, builds the designer controls, and calls LoadPeriods and LoadData. It then sets the
 * relation fields, binds and configures the tree and grid, restores the layout and focuses a node.
 * LoadData creates the business object when DataObject is null, and on a later call it fills the
 * SQL parameter table from the date range and filter text before loading. The work-type
 * constructor also stores the given type id and adds it to the form name, which LoadData copies
 * into FormName.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraExport;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using Resources;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmDm_Timesheet_Year_Sabbatical_New : FrmDataEditList
    {
        /// <summary>
        /// Typed alias of DataObject, assigned in LoadData right after DataObject is created, so
        /// both refer to the same object.
        /// </summary>
        Dm_Timesheet_Year_Sabbatical_New businessObject;
        private IContainer components;
        private GARRERIAButton FirstButton;
        private GARRERIAButton SecondButton;
        private GARRERIAButton ThirdButton;
        private GARRERIAButton FourthButton;
        private GARRERIAButton FifthButton;
        private GARRERIASingleComboCom WorkTypeComboBox;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem FirstMenuItem;
        private ToolStripMenuItem SecondMenuItem;
        private ToolStripSeparator FirstSeparator;
        private ToolStripMenuItem ThirdMenuItem;
        private ToolStripMenuItem FourthMenuItem;
        private ToolStripMenuItem FifthMenuItem;
        private ToolStripMenuItem SixthMenuItem;
        private ToolStripSeparator SecondSeparator;
        private ToolStripMenuItem SeventhMenuItem;
        private ToolStripMenuItem EighthMenuItem;
        private ToolStripMenuItem NinthMenuItem;
        /// <summary>
        /// DayStart and endDate both start at today and are used by LoadData as mDay_Start,
        /// mDay_End and the quoted date parameters.
        /// </summary>
        private DateTime DayStart = DateTime.Today;
        string DefaultTextOne = string.Empty;
        string DefaultTextTwo = string.Empty;
        private DateTime endDate = DateTime.Today;
        string ExtraFilterText = string.Empty;
        /// <summary>
        /// FilterText goes into two ParaSQL entries: once through Functions.PopulateString and once
        /// wrapped between two copies of the same StringTable text.
        /// </summary>
        string FilterText = string.Empty;
        /// <summary>
        /// Work type passed to the business object on every LoadData call; the second constructor
        /// replaces it with its argument.
        /// </summary>
        string WorkTypeId = StringTable.Get(134562);

        public FrmDm_Timesheet_Year_Sabbatical_New()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hàm khởi tạo biểu mẫu.
        /// </summary>
        /// <param name="garreriaMain">garreriaMain là đối tượng Main của GARRERIA System</param>
        public FrmDm_Timesheet_Year_Sabbatical_New(GARRERIAMain garreriaMain) : base(garreriaMain)
        {
            DayStart = DateTime.Today;
            DefaultTextOne = string.Empty;
            DefaultTextTwo = string.Empty;
            endDate = DateTime.Today;
            ExtraFilterText = string.Empty;
            FilterText = string.Empty;
            WorkTypeId = StringTable.Get(134562);
            try
            {
                // The wait dialog is shown before any work and hidden both on success and in the
                // catch block, so a failure does not leave it open.
                garreriaMain.WaitDialogShow(GARRERIAConstant.GARRERIAWaitDialog.CAPTION_LOADING, GARRERIAConstant.GARRERIAWaitDialog.DESCRIPTION_INIT, IntConstants.ReadInt(487876), IntConstants.ReadInt(487880));
                InitializeComponent();
                // LoadPeriods runs before LoadData; while DataObject is null, this LoadData call
                // only creates the business object and returns without querying.
                LoadPeriods();
                LoadData();

                // Tree and grid use the same id key, and the grid's parent key is another entry;
                // all three are set before BindTreeList, ConfigGrid and ConfigTreeList run.
                RelTreeListIdField = StringTable.Get(3162);
                RelGridIdField = StringTable.Get(3162);
                ParentRelGridIdField = StringTable.Get(10391);
                ShowTreeList = IntConstants.ReadInt(487884) != 0;

                BindTreeList();
                ShowTextFooter = IntConstants.ReadInt(487888) != 0;
                ConfigGrid();
                ConfigTreeList();
                LoadLayout(garreriaMain);

                // A node is focused only when the tree holds more nodes than the configured count;
                // the value returned by SetFocusedNode is not used.
                if (((TreeList)treeList).Nodes.Count > IntConstants.ReadInt(487892))
                {
                    int focused = ((TreeList)treeList).SetFocusedNode(((TreeList)treeList).Nodes[IntConstants.ReadInt(487896)]);
                }

                garreriaMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                garreriaMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                // The exception is rethrown after it is reported, so the caller still receives it
                // and the form is not returned.
                throw;
            }
        }

        /// <summary>
        /// Hàm khởi tạo biểu mẫu theo loại công.
        /// </summary>
        /// <param name="garreriaMain">garreriaMain là đối tượng Main của GARRERIA System</param>
        public FrmDm_Timesheet_Year_Sabbatical_New(GARRERIAMain garreriaMain, string timeWorkTypeId) : base(garreriaMain)
        {
            DayStart = DateTime.Today;
            DefaultTextOne = string.Empty;
            DefaultTextTwo = string.Empty;
            endDate = DateTime.Today;
            ExtraFilterText = string.Empty;
            FilterText = string.Empty;
            WorkTypeId = StringTable.Get(134562);
            try
            {
                // Set before the wait dialog and InitializeComponent, so LoadData passes this
                // argument, not the default, to the business object.
                WorkTypeId = timeWorkTypeId;
                garreriaMain.WaitDialogShow(GARRERIAConstant.GARRERIAWaitDialog.CAPTION_LOADING, GARRERIAConstant.GARRERIAWaitDialog.DESCRIPTION_INIT, IntConstants.ReadInt(487900), IntConstants.ReadInt(487904));
                InitializeComponent();
                // Appended after InitializeComponent, so the suffix and work type id are added to
                // the name present at that point; because LoadData copies base.Name into FormName,
                // each work type gets its own form name.
                base.Name = StringConcatenator2.Concatenate(base.Name, StringTable.Get(6469), timeWorkTypeId);
                LoadPeriods();
                LoadData();

                RelTreeListIdField = StringTable.Get(3162);
                RelGridIdField = StringTable.Get(3162);
                ParentRelGridIdField = StringTable.Get(10391);
                ShowTreeList = IntConstants.ReadInt(487908) != 0;

                BindTreeList();
                ShowTextFooter = IntConstants.ReadInt(487912) != 0;
                ConfigGrid();
                ConfigTreeList();
                LoadLayout(garreriaMain);
                if (((TreeList)treeList).Nodes.Count > IntConstants.ReadInt(487916))
                {
                    int focused = ((TreeList)treeList).SetFocusedNode(((TreeList)treeList).Nodes[IntConstants.ReadInt(487920)]);
                }

                garreriaMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                garreriaMain.WaitDialogHide();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                throw;
            }
        }

        /// <summary>
        /// Hàm load DataSet từ CSDL.
        /// </summary>
        public override void LoadData()
        {
            // When DataObject is null, this call only creates the business object, keeps a typed
            // reference in businessObject and returns, so nothing is loaded yet.
            if (DataObject == null)
            {
                DataObject = new Dm_Timesheet_Year_Sabbatical_New(GARRERIAMain, IntConstants.ReadInt(486296) != 0);
                businessObject = (Dm_Timesheet_Year_Sabbatical_New)DataObject;
                return;
            }
            // ParaSQL is built only while FormName is still empty. After FormName is set, later
            // calls keep the existing table, so its date and filter values stay as they were first
            // built, while TimeWorkTypeId and the two day fields below are set again on every
            // call.
            if (Resources.StringComparer.AreEqual(((ObjectBase)businessObject).FormName, string.Empty))
            {
                ((ObjectBase)businessObject).FormName = base.Name;
                ((ObjectBase)businessObject).ParaSQL = new Hashtable();
                ((ObjectBase)businessObject).ParaSQL.Add(StringTable.Get(183443), StringConcatenator2.Concatenate(StringTable.Get(6511), DayStart.ToString(StringTable.Get(93627)), StringTable.Get(6511)));
                ((ObjectBase)businessObject).ParaSQL.Add(StringTable.Get(183470), StringConcatenator2.Concatenate(StringTable.Get(6511), endDate.ToString(StringTable.Get(93627)), StringTable.Get(6511)));
                ((ObjectBase)businessObject).ParaSQL.Add(StringTable.Get(183493), StringConcatenator2.Concatenate(StringTable.Get(6511), endDate.ToString(StringTable.Get(183510)), StringTable.Get(6511)));
                ((ObjectBase)businessObject).ParaSQL.Add(StringTable.Get(183519), StringConcatenator2.Concatenate(StringTable.Get(6511), endDate.ToString(StringTable.Get(183538)), StringTable.Get(6511)));
                ((ObjectBase)businessObject).ParaSQL.Add(StringTable.Get(724459), Functions.PopulateString(FilterText));
                ((ObjectBase)businessObject).ParaSQL.Add(StringTable.Get(1472842), StringConcatenator2.Concatenate(StringTable.Get(6511), FilterText, StringTable.Get(6511)));
            }

            // These three values are set on every call, just before ObjectBase.LoadData runs.
            businessObject.TimeWorkTypeId = WorkTypeId;
            businessObject.mDay_Start = DayStart;
            businessObject.mDay_End = endDate;
            ((ObjectBase)businessObject).LoadData();
        }
    }
}
