/*
 * Hosts an editable grid of shift-plan data for a date period, backed by a Hr_Shift_Plan_V2 object
 * that also serves as the base form's DataObject. Both constructors store the period and then run
 * a fixed sequence: InitializeComponent, grid configuration, LoadLayout, LoadData,
 * SelectReportPeriod, SetControls and ReindexDayColumns. The full constructor also binds and
 * configures a tree list, while the dialog constructor keeps an employee id and skips the tree
 * list. LoadData creates the data object on first use and afterwards reloads it in place for the
 * stored dates. Toolbar items, column editability and control states are read from numeric
 * constants rather than fixed in code.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.ComponentModel;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using StringTable = global::Resources.StringTable;
using IntConstants = global::Resources.IntConstants;
using StringConcatenator2 = global::Resources.StringConcatenator2;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_Editlist : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Refers to the same object as DataObject once LoadData has created it. It stays null
        /// until then, which is how LoadData tells a first load from a reload.
        /// </summary>
        public Hr_Shift_Plan_V2 mHr_Shift_Plan_V2 = null;
        /// <summary>
        /// Period bounds handed to the data object. Both constructors overwrite these defaults with
        /// their arguments before LoadData runs.
        /// </summary>
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;

        private string pendingFileName = string.Empty;
        /// <summary>
        /// Read from the string table, and each constructor reads a different entry.
        /// </summary>
        private string excludedColumns = string.Empty;
        public string mPathFile = string.Empty;
        private string fileExtension = string.Empty;
        /// <summary>
        /// Set only by the dialog constructor and left empty by the full form.
        /// </summary>
        private string employeeId = string.Empty;

        private const string ExportingMessage = "Đang kết xuất... Xin vui lòng chờ...";
        private const string ExportToExcelCaption = "Kết xuất ra File Excel";
        private const string OpenExportedFilePrompt = "Bạn có muốn mở file vừa kế xuất không?";
        private const string OpenExportedFileError = "Không mở được file vừa kết xuất.";
        public int sheetindex = 0;
        public DataTable tblExcelColumn;

        private OpenFileDialog openFileDialog;

        public FrmHr_Shift_Plan_Editlist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The tree-list and grid id fields are set before InitializeComponent. LoadData must run
        /// before SetControls because the shift-plan combo binds to the DataSet that LoadData
        /// provides.
        /// </summary>
        public FrmHr_Shift_Plan_Editlist(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain)
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            pendingFileName = string.Empty;
            excludedColumns = string.Empty;
            mPathFile = string.Empty;
            fileExtension = string.Empty;
            employeeId = string.Empty;

            dayStart = day_start;
            dayEnd = day_end;
            excludedColumns = StringTable.Get(674462);
            this.RelTreeListIdField = StringTable.Get(3162);
            this.RelGridIdField = StringTable.Get(3162);
            this.ParentRelGridIdField = StringTable.Get(59603);
            InitializeComponent();
            this.ShowTextFooter = IntConstants.Get(245460) != 0;
            this.ShowTreeList = IntConstants.Get(245464) != 0;
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();
            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls();
            this.PeriodCombo.Enabled = IntConstants.Get(245468) != 0;

            if (this.treeList.Nodes.Count > IntConstants.Get(245472))
            {
                int returrn = this.treeList.SetFocusedNode(this.treeList.Nodes[IntConstants.Get(245476)]);
            }
            ReindexDayColumns();
        }

        /// <summary>
        /// Dialog variant for one employee. It follows the same load sequence as the full
        /// constructor but does no tree-list binding or configuration, and it uses its own
        /// excluded-columns entry and footer setting.
        /// </summary>
        public FrmHr_Shift_Plan_Editlist(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, Boolean isdlg, string employee_id) :
            base(ftsmain, isdlg)
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            pendingFileName = string.Empty;
            excludedColumns = string.Empty;
            mPathFile = string.Empty;
            fileExtension = string.Empty;
            employeeId = string.Empty;

            dayStart = day_start;
            dayEnd = day_end;
            employeeId = employee_id;
            excludedColumns = StringTable.Get(674742);
            InitializeComponent();
            this.ShowTextFooter = IntConstants.Get(245480) != 0;
            ConfigGrid();
            LoadLayout();
            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls();
            this.PeriodCombo.Enabled = IntConstants.Get(245484) != 0;
            ReindexDayColumns();
        }

        /// <summary>
        /// The context menu is wired before the base layout is applied. Toolbar visibility and
        /// per-column edit rights are set after the base call, so these values take effect over
        /// anything the base layout sets for the same properties.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            this.grid.ContextMenuStrip = this.gridContextMenu;
            this.ShowContextMenu = IntConstants.Get(242808) != 0;

            base.LoadLayout(ftsmain);
            this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(242812);
            this.ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(242816);
            this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(242820);
            this.ToolBar.ConfigVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(242824);
            this.ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)IntConstants.Get(242828);
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(242832) != 0;
            this.helpButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(323081), StringTable.Get(323128));
            this.employeeCombo.ComboBox.ToolTipTitle = this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(323213), StringTable.Get(323278));
            this.employeeCombo.ComboBox.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(323339), StringTable.Get(323394));
            this.importButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(323451), StringTable.Get(323540));
            this.importButton.Enabled = IntConstants.Get(242836) != 0;
            this.employeeCombo.ComboBox.Enabled = IntConstants.Get(242840) != 0;
            // Each column is looked up by name, so every name read here must match a column in the
            // view, or the property access fails.
            this.grid.ViewGrid.Columns[StringTable.Get(4996)].OptionsColumn.AllowEdit = IntConstants.Get(242844) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(671218)].OptionsColumn.AllowEdit = IntConstants.Get(242848) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(1110)].OptionsColumn.AllowEdit = IntConstants.Get(242852) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3162)].OptionsColumn.AllowEdit = IntConstants.Get(242856) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(3199)].OptionsColumn.AllowEdit = IntConstants.Get(242860) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(25636)].OptionsColumn.AllowEdit = IntConstants.Get(242864) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(69162)].OptionsColumn.AllowEdit = IntConstants.Get(242868) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(671253)].OptionsColumn.AllowEdit = IntConstants.Get(242872) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(93145)].OptionsColumn.AllowEdit = IntConstants.Get(242876) != 0;
            this.grid.ViewGrid.Columns[StringTable.Get(93164)].OptionsColumn.AllowEdit = IntConstants.Get(242880) != 0;
            this.RefreshShiftLabels();
        }

        /// <summary>
        /// If the base save throws, the localized message and the full exception text are shown,
        /// and the form is closed instead of left open in the editor.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(StringConcatenator2.Concatenate(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(671274)), StringTable.Get(4915), ex.ToString()));
                CloseForm();
            }
        }

        public override void LoadData()
        {
            try

            {
                // The first call creates the data object for the stored period and shares it as
                // DataObject. Later calls reuse that same object.
                if (this.mHr_Shift_Plan_V2 == null)
                {
                    this.DataObject = new Hr_Shift_Plan_V2(this.GARRERIAMain, dayStart, dayEnd);
                    this.mHr_Shift_Plan_V2 = (Hr_Shift_Plan_V2)this.DataObject;
                }
                else
                {
                    // The dates are pushed to the existing object before it reloads, so the
                    // current period is what gets loaded. Plan settings are reapplied only on this
                    // reload path, not after first creation.
                    this.mHr_Shift_Plan_V2.Day_Start = dayStart;
                    this.mHr_Shift_Plan_V2.Day_End = dayEnd;
                    this.mHr_Shift_Plan_V2.LoadData();
                    this.ApplyPlanSettings(); 
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so the caller carries on. If a first load
                // fails, mHr_Shift_Plan_V2 stays null and the next call tries to create the object
                // again.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        
        }

        public override void SetControls()
        {
            // Binds the shift-plan combo to the DataSet of DataObject, so this must run only after
            // LoadData has assigned DataObject.
            this.shiftPlanCombo.Set(this.GARRERIAMain, StringTable.Get(80977), this.DataObject.DataSet, StringTable.Get(81609), StringTable.Get(671379), (GARRERIA.Base.Controls.ComboComType)IntConstants.Get(242884), IntConstants.Get(242888) != 0);
        }
    }
}
