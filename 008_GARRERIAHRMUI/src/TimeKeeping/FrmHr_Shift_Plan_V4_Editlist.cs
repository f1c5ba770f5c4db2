/*
 * A shift-plan edit list form built on FrmDataEditList, with Vietnamese messages for an Excel
 * export. Both data constructors take a report period and run the same sequence: apply the dates,
 * configure the grid and its saved layout, load data, select the period, set the controls, and
 * finally reorder the day columns. The dialog constructor also stores an employee id. It skips
 * tree-list binding and reads its flags from different constants.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan_V4_Editlist : FrmDataEditList
    {
        private const string ErrorOpenExportedFile = "Không mở được file vừa kết xuất.";
        private const string PromptOpenExportedFile = "Bạn có muốn mở file vừa kế xuất không?";
        private const string MsgExporting = "Đang kết xuất... Xin vui lòng chờ...";
        private const string TitleExportToExcel = "Kết xuất ra File Excel";
        #region ---- Members ----
        private DevExpress.Utils.WaitDialogForm waitDialog;
        private OpenFileDialog openFileDialog;
        #endregion
        #region ---- Field ----
        public Hr_Shift_Plan_V4 mHr_Shift_Plan_V4;
        public string mPathFile = string.Empty;
        public int sheetindex;
        /// <summary>
        /// Only the dialog constructor sets this, so it stays empty for the other two constructors.
        /// </summary>
        private string employeeId = string.Empty;
        /// <summary>
        /// Both data constructors fill this from the string table.
        /// </summary>
        private string excludedColumnNames = string.Empty;
        /// <summary>
        /// Defaults to today until a constructor copies in the caller's period.
        /// </summary>
        private DateTime dayEnd = DateTime.Today;
        private DateTime dayStart = DateTime.Today;
        private string fileExtension = string.Empty;
        private string exportFolder = string.Empty;
        public DataTable tblExcelColumn;
        private List<ObjectInfo> checkListItems = new List<ObjectInfo>();
        #endregion
        #region ---- Constructor ----
        /// <summary>
        /// Only builds the designer controls, so no data is loaded and no period is applied.
        /// </summary>
        public FrmHr_Shift_Plan_V4_Editlist()
        {
            InitializeComponent();
        }
        public FrmHr_Shift_Plan_V4_Editlist(GARRERIAMain ftsmain,DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            // These resets repeat the field initializers before the caller's dates overwrite the
            // period.
            mPathFile = string.Empty;
            employeeId = string.Empty;
            excludedColumnNames = string.Empty;
            this.dayEnd = System.DateTime.Today;
            this.dayStart = System.DateTime.Today;
            fileExtension = string.Empty;
            exportFolder = string.Empty;
            checkListItems = new List<ObjectInfo>();
            this.dayStart = day_start;
            this.dayEnd = day_end;
            excludedColumnNames = Resources.StringTable.Get(676843);
            // The relation field names are assigned before the grid and tree list are configured.
            RelTreeListIdField = Resources.StringTable.Get(3162);
            RelGridIdField = Resources.StringTable.Get(3162);
            ParentRelGridIdField = Resources.StringTable.Get(59603);
            InitializeComponent();
            // Each flag is true when its constant is nonzero.
            ShowTextFooter = Resources.IntConstants.Get(248740) != 0;
            ShowTreeList = Resources.IntConstants.Get(248744) != 0;
            // The tree is bound and the grid configured before the layout is restored and data is
            // loaded.
            BindTreeList();
            base.ConfigGrid();
            ConfigTreeList();
            base.LoadLayout();
            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls();
            // A node is focused only when the tree holds more nodes than a configured count. The
            // node's index comes from another constant.
            if (treeList.Nodes.Count > Resources.IntConstants.Get(248748))
            {
                int focused = treeList.SetFocusedNode(treeList.Nodes[Resources.IntConstants.Get(248752)]);
            }
            // This runs last, after the data, layout and period are all in place.
            ReorderDayColumns();
        }

        /// on load frm có truyền thêm id nhân viên ion form trước
        public FrmHr_Shift_Plan_V4_Editlist(GARRERIAMain ftsmain,DateTime day_start, DateTime day_end, bool isdlg, string employee_id)
            : base(ftsmain,isdlg)
        {
            mPathFile = string.Empty;
            this.employeeId = string.Empty;
            this.excludedColumnNames = string.Empty;
            this.dayEnd = System.DateTime.Today;
            this.dayStart = System.DateTime.Today;
            this.fileExtension = string.Empty;
            exportFolder = string.Empty;
            checkListItems = new List<ObjectInfo>();
            this.dayStart = day_start;
            this.dayEnd = day_end;
            this.employeeId = employee_id;
            excludedColumnNames = Resources.StringTable.Get(676843);
            InitializeComponent();
            ShowTextFooter = Resources.IntConstants.Get(248756) != 0;
            base.ConfigGrid();
            base.LoadLayout();
            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls();
            // Whether the employee combo can be changed here is set by a constant.
            comboEmployee.Enabled = Resources.IntConstants.Get(248760) != 0;
            ReorderDayColumns();
        }

        #endregion
    }
}
