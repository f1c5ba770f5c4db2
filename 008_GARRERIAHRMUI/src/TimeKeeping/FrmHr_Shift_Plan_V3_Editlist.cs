/*
 * Lists and edits a shift plan for a date range in a grid, built on the base FrmDataEditList form.
 * A constructor stores the period, configures the grid (and, in the main constructor, a department
 * tree), then calls LoadData. On the first call LoadData creates the Hr_Shift_Plan_V3 business
 * object; on later calls it pushes the dates into that object and reloads it. SetControls binds
 * filter combos to tables in that object's DataSet, so it must run after LoadData has set
 * DataObject. The LoadLayout override sets the context menu, toolbar visibility and per-column
 * edit flags from configured integers, where zero means off, and then merges shift rows.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Tools;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using Resources;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V3_Editlist : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region Constructors

        /// <summary>
        /// Null until LoadData first runs, so its value decides whether LoadData constructs a new
        /// business object or reloads the existing one.
        /// </summary>
        public Hr_Shift_Plan_V3 mHr_Shift_Plan_V3 = null;

        public FrmHr_Shift_Plan_V3_Editlist()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor: shows a department tree linked to grid rows through Department_Id,
        /// with Branch_Id as the parent link.
        /// </summary>
        public FrmHr_Shift_Plan_V3_Editlist(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            // The period is stored before LoadData runs, because LoadData passes dayStart and
            // dayEnd to the business object's constructor.
            dayStart = day_start;
            dayEnd = day_end;
            // Each constructor loads a different StringTable entry into excludedColumnNames.
            excludedColumnNames = StringTable.Get(674462);
            #region >> Editlist
            // The relation field names are assigned before the tree and grid are configured below.
            RelTreeListIdField = "Department_Id";
            RelGridIdField = "Department_Id";
            ParentRelGridIdField = "Branch_Id";

            InitializeComponent();
            // Any nonzero configured value turns the footer on; zero turns it off. The tree list
            // flag on the next line follows the same rule.
            ShowTextFooter = IntConstants.Get(246940) == 0 ? false : true;
            ShowTreeList = IntConstants.Get(246944) == 0 ? false : true;

            //*** General
            BindTreeList();
            // Order matters here: the grid and tree are set up, then the layout, then the data,
            // and only then the filter combos, which read DataObject.DataSet.
            base.ConfigGrid();
            //*** TreeList
            ConfigTreeList();
            base.LoadLayout();

            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls(); //Filter controls
            //*** Enable ---------------------------------------
            EmployeeCombo.Enabled = IntConstants.Get(246948) != 0;
            //**

            if (treeList.Nodes.Count > IntConstants.Get(246952))
            {
                // A node is focused only when the tree holds more nodes than the configured count.
                int index = treeList.SetFocusedNode(treeList.Nodes[IntConstants.Get(246956)]);
            }
            // Renumbering is the last step, after the period has been selected.
            RenumberDayColumns();
            #endregion
        }

        /// <summary>
        /// Dialog constructor for one employee: no tree list and no relation fields, and
        /// employee_id is stored in employeeId.
        /// </summary>
        public FrmHr_Shift_Plan_V3_Editlist(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool isdlg, string employee_id)
            : base(ftsmain, isdlg)
        {
            dayStart = day_start;
            dayEnd = day_end;
            employeeId = employee_id;
            excludedColumnNames = StringTable.Get(674742);
            #region >> Editlist
            InitializeComponent();
            ShowTextFooter = IntConstants.Get(246960) == 0 ? false : true;

            //*** General
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls(); //Filter controls
            //*** Enable ---------------------------------------
            EmployeeCombo.Enabled = IntConstants.Get(246964) != 0;
            //**
            RenumberDayColumns();
            #endregion
        }
        #endregion

        #region ----- Form Events -----

        /// <summary>
        /// Sets up the menu, toolbar and column flags around the base layout call, then finishes by
        /// merging shift rows.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The context menu is attached before base.LoadLayout runs, and ShowContextMenu is
            // read from configuration.
            grid.ContextMenuStrip = GridContextMenu;
            ShowContextMenu = IntConstants.Get(245488) == 0 ? false : true;
            base.LoadLayout(ftsmain);
            // Configured integers are cast directly to BarItemVisibility, so each value must match
            // a member of that enum.
            ToolBar.NewVisible = (BarItemVisibility)IntConstants.Get(245492);
            ToolBar.CopyVisible = (BarItemVisibility)IntConstants.Get(245496);
            ToolBar.DeleteVisible = (BarItemVisibility)IntConstants.Get(245500);
            ToolBar.ConfigVisible = (BarItemVisibility)IntConstants.Get(245504);
            ToolBar.PrintVisible = (BarItemVisibility)IntConstants.Get(245508);
            grid.ViewGrid.OptionsView.ShowGroupPanel = IntConstants.Get(245512) == 0 ? false : true;
            //
            ActionButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("@ToolTip_search_employees",
                "Tìm nhân viên");
            PlanCombo.ComboBox.ToolTipTitle = GARRERIAMain.ResourceManager.GetLocalizedText("@tsabombhandi", "Mệnh giá");
            PlanCombo.ComboBox.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText("@Select_apaper_denomination_you_wantto_make",
              "Chọn mệnh giá tờ tiền mà bạn muốn thực hiện");
            ExportToExcelButton.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(323451),
              StringTable.Get(323540));
            ExportToExcelButton.Enabled = IntConstants.Get(245516) == 0 ? false : true;
            // The column edit flags below look columns up by name in the grid view, so every named
            // column must exist in it.
            PlanCombo.ComboBox.Enabled = IntConstants.Get(245520) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Employee_No"].OptionsColumn.AllowEdit = IntConstants.Get(245524) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Employee_Name"].OptionsColumn.AllowEdit = IntConstants.Get(245528) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Title_Name"].OptionsColumn.AllowEdit = IntConstants.Get(245532) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Department_Id"].OptionsColumn.AllowEdit = IntConstants.Get(245536) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Department_Name"].OptionsColumn.AllowEdit = IntConstants.Get(245540) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Printer_Employee_Name"].OptionsColumn.AllowEdit = IntConstants.Get(245544) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Employee_Card_No"].OptionsColumn.AllowEdit = IntConstants.Get(245548) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Gender_Name"].OptionsColumn.AllowEdit = IntConstants.Get(245552) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Printer_Denomination_Name"].OptionsColumn.AllowEdit = IntConstants.Get(245556) == 0 ? false : true;
            ((ColumnView)grid.ViewGrid).Columns["Closing_Balance"].OptionsColumn.AllowEdit = IntConstants.Get(245560) == 0 ? false : true;
            //
            MergeShiftRows();
        }

        /// <summary>
        /// Wraps the base save so that no exception escapes.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (Exception ex)
            {
                // The full exception text is shown after a localized prefix, and then the form
                // closes instead of staying open.
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("@errorInfo") + ": " + ex.ToString());
                CloseForm();
            }
        } 

        public override void LoadData()
        {
            try
            {
                // Only the first call creates the object; every later call reuses it.
                if (mHr_Shift_Plan_V3 == null)
                {
                    DataObject = new GARRERIA.HRMBusiness.TimeKeeping.Hr_Shift_Plan_V3(GARRERIAMain, dayStart, dayEnd);
                    // DataObject and mHr_Shift_Plan_V3 point to the same instance, so reloads
                    // through the field change what the base form shows.
                    mHr_Shift_Plan_V3 = (GARRERIA.HRMBusiness.TimeKeeping.Hr_Shift_Plan_V3)DataObject;
                }
                else
                {
                    #region LoadData - Update layout time after change 
                    // The new dates are set before LoadData so that the reload covers the current
                    // period; ApplyLockState runs only after the reload finishes.
                    mHr_Shift_Plan_V3.Day_Start = dayStart;
                    mHr_Shift_Plan_V3.Day_End = dayEnd;
                    mHr_Shift_Plan_V3.LoadData();

                    ApplyLockState();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so the calling constructor goes on to
                // SetControls.
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Binds the shift type and work group combos to tables in DataObject.DataSet, using names
        /// from StringTable and combo types cast from configured integers.
        /// </summary>
        public override void SetControls()
        {
            #region SetControls
            ShiftTypeCombo.Set(GARRERIAMain, StringTable.Get(80977), DataObject.DataSet, StringTable.Get(81609), StringTable.Get(671379), (ComboComType)IntConstants.Get(245564),
                IntConstants.Get(245568) == 0 ? false : true);

            WorkGroupCombo.Set(GARRERIAMain, StringTable.Get(674994), DataObject.DataSet, StringTable.Get(639128), StringTable.Get(639172), (ComboComType)IntConstants.Get(245572),
                IntConstants.Get(245576) == 0 ? false : true);
            #endregion
        }
        #endregion

        #region ----- Consts -----

        /// <summary>
        /// User-facing texts for the Excel export: a wait message, a dialog caption, a prompt to
        /// open the exported file, and a failure notice.
        /// </summary>
        private const string ExportWaitMessage = "Đang kết xuất... Xin vui lòng chờ...";
        private const string ExportCaption = "Kết xuất ra File Excel";
        private const string OpenExportedFilePrompt = "Bạn có muốn mở file vừa kế xuất không?";
        private const string OpenExportedFileFailed = "Không mở được file vừa kết xuất.";
        #endregion

        #region ----- Variables -----
        private WaitDialogForm waitDialog = null;
        /// <summary>
        /// Both dates default to today and are replaced only by the dated constructors; the
        /// parameterless constructor leaves them unchanged.
        /// </summary>
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        private OpenFileDialog excelFileDialog;
        private string fileNameText = string.Empty;
        private string excludedColumnNames = string.Empty;
        public string mPathFile = string.Empty;
        string fileNameWithSeparator = string.Empty;
        /// <summary>
        /// Stays empty unless the dialog constructor supplies an employee.
        /// </summary>
        string employeeId = string.Empty;
        #endregion

        #region ----- Controls -----
        private System.ComponentModel.IContainer components;
        private GARRERIAButton ExportButton;
        private GARRERIAButton ImportButton;
        private GARRERIAButton RefreshButton;
        private GARRERIAButton ExportToExcelButton;
        private GARRERIAComboCom PlanCombo;
        private GARRERIAButton ActionButton;
        private GARRERIASingleComboCom EmployeeCombo;
        private GARRERIANumericCom StartNumeric;
        private GARRERIANumericCom EndNumeric;
        private GARRERIAComboCom ShiftTypeCombo;
        private GARRERIAButton ApplyButton;
        private GARRERIAButton BrowseFileButton;
        private GARRERIAButton CancelButton;
        private ContextMenuStrip GridContextMenu;
        private ToolStripMenuItem GridMenuItem;
        private GARRERIADockPanelControl FilterPanel;
        private GARRERIAComboCom WorkGroupCombo;
        #endregion

        #region ----- Others -----

        public int sheetindex;
        public DataTable tblExcelColumn;
        #endregion
    }
}
