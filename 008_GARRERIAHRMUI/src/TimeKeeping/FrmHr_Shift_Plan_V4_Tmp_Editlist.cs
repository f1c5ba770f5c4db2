/*
 * Editable list form for Hr_Shift_Plan_V4_Tmp records, built on FrmDataEditList, showing a tree
 * beside a grid with controls for sheets, periods, work types and export. The main constructor
 * stores the period and work type and names the fields that relate tree and grid rows. It then
 * runs a fixed sequence: bind and configure the tree and grid, load the saved layout, load data,
 * select the report period, set the controls, focus a tree node and reorder the day columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Tmp_Editlist : FrmDataEditList
    {
        /// <summary>
        /// Only builds the designer controls, so the dates stay at today, the work type id stays
        /// empty and no main window is passed to the base form.
        /// </summary>
        public FrmHr_Shift_Plan_V4_Tmp_Editlist()
        {
            InitializeComponent();
        }
        public Hr_Shift_Plan_V4_Tmp mHr_Shift_Plan_V4_Tmp;

        public int sheetindex;

        public DataTable tblExcelColumn;

        private const string ExportFailedMessage = "Không mở được file vừa kết xuất.";
        private const string OpenExportedFilePrompt = "Bạn có muốn mở file vừa kế xuất không?";
        private const string ExportInProgressMessage = "Đang kết xuất... Xin vui lòng chờ...";
        private const string ExportToExcelCaption = "Kết xuất ra File Excel";

        private WaitDialogForm waitDialog;
        private OpenFileDialog openFileDialog;
        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnExport;
        private GARRERIAButton ApplyButton;
        private GARRERIAComboCom sheetCombo;
        private GARRERIAButton ExecuteButton;
        private GARRERIASingleComboCom periodCombo;
        private GARRERIANumericCom numStartRow;
        private GARRERIANumericCom endDayNumeric;
        private GARRERIAComboCom WorkTypeCombo;
        private GARRERIAButton btnSaveList;
        private GARRERIAButton btnCancel;
        private ContextMenuStrip GridContextMenu;
        private ToolStripMenuItem contextMenuItem;
        private GARRERIANumericCom numRowCount;
        private GARRERIAButton btnClose;
        private GARRERIADockPanelControl dockPanelControl;
        private DockPanel dockPanel;
        private ControlContainer controlContainer;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIACheckListCom ObjectCheckList;
        protected GARRERIACheckCom chkUse_List_Day;
        private GARRERIAButton btnRefresh;

        public string mPathFile = string.Empty;
        private string filterText = string.Empty;
        private string FixedColumnNames = string.Empty;
        /// <summary>
        /// Both dates default to today and are replaced by the main constructor's arguments.
        /// </summary>
        private DateTime dayEnd = DateTime.Today;
        private DateTime dayStart = DateTime.Today;
        private string fileExtension = string.Empty;
        private string shiftId = string.Empty;
        private string SelectedWorkTypeId = string.Empty;
        private List<ObjectInfo> ObjectInfoList = new List<ObjectInfo>();

        public FrmHr_Shift_Plan_V4_Tmp_Editlist(GARRERIAMain ftsmain,
            DateTime day_start, DateTime day_end, string time_work_type_id) : base(ftsmain)
        {
            // The period and work type are stored before InitializeComponent and the loading calls
            // below.
            dayStart = day_start;
            dayEnd = day_end;
            SelectedWorkTypeId = time_work_type_id;
            FixedColumnNames = "";

            // The tree and grid id fields are both Ten_Bang, and the parent grid id field is
            // Parent_Ma_So.
            RelTreeListIdField = "Ten_Bang";
            RelGridIdField = "Ten_Bang";
            ParentRelGridIdField = "Parent_Ma_So";

            InitializeComponent();
            // Appends "12" and the work type id to the current name, so a name "F" with id "A1"
            // becomes "F12A1", and each work type gives the form a different name.
            Name = Name + "12" + time_work_type_id;
            // Each flag is true when the configured integer is nonzero.
            ShowTextFooter = global::Resources.IntConstants.ReadInt(250524) != 0;
            ShowTreeList = global::Resources.IntConstants.ReadInt(250528) != 0;

            #region Bind TreeList
            BindTreeList();
            ConfigGrid();
            ConfigTreeList();
            LoadLayout();

            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls();

            #region Set Focus First Node
            // Focus moves only when there are more root nodes than the configured count, and the
            // focused node is the one at the configured index.
            if (treeList.Nodes.Count > global::Resources.IntConstants.ReadInt(250532))
            {
                treeList.SetFocusedNode(treeList.Nodes[global::Resources.IntConstants.ReadInt(250536)]);
            }
            #endregion

            // Runs last, after the data and period are in place.
            ReorderDayColumns();
            #endregion
        }
    }
}
