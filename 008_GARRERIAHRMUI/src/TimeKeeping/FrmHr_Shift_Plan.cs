/*
 * Builds an edit-list form that shows and edits an employee shift plan for a date range, backed by
 * an Hr_Shift_Plan data object that is kept both as DataObject and as mHr_Shift_Plan_V2. The
 * normal and dialog constructors store the range and then run one fixed setup order: build
 * controls, configure the grid, load layout, load data, select the report period, bind the combos
 * and arrange columns. Toolbar visibility, enabled states and column editability come from integer
 * system parameters read through GetInt32Para. After the first load, LoadData refreshes the same
 * data object in place with the current range instead of creating a new one. A failed save shows
 * the error and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;


using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Shift_Plan : FrmDataEditList
    {
        #region THÔNG ĐIỆP
        /// <summary>
        /// Vietnamese texts for exporting to Excel: a wait notice, a dialog caption, a question
        /// asking whether to open the exported file, and a notice that it could not be opened.
        /// </summary>
        private const string ExportWaitMessage = "Đang kết xuất... Xin vui lòng chờ...";
        private const string ExportToExcelCaption = "Kết xuất ra File Excel";
        private const string AskOpenExportedFile = "Bạn có muốn mở file vừa kế xuất không?";
        private const string OpenExportedFileFailed = "Không mở được file vừa kết xuất.";
        #endregion THÔNG ĐIỆP

        #region KHAI BÁO BIẾN
        /// <summary>
        /// Đối tượng lịch phân ca nhân viên
        /// </summary>
        public Hr_Shift_Plan mHr_Shift_Plan_V2;

        #region Biến toàn cục
        /// <summary>
        /// Start and end of the plan period; LoadData passes both to Hr_Shift_Plan on the first
        /// load and copies them onto the existing object on each reload.
        /// </summary>
        DateTime dayStart = DateTime.Today;
        DateTime dayEnd = DateTime.Today;

        string fileNameHint = string.Empty;

        string excludedColumns = string.Empty;
        /// <summary>
        /// Chỉ số sheet
        /// </summary>
        public int sheetindex = 0;
        /// <summary>
        /// Bảng Excel Column
        /// </summary>
        public System.Data.DataTable tblExcelColumn = null;

        public string mPathFile = string.Empty;
        /// <summary>
        /// Mã nhân viên điều phối ca
        /// </summary>
        string employeeId = string.Empty;
        string fileName = string.Empty;
        #endregion
        OpenFileDialog excelFileDialog = null;
        #endregion KHAI BÁO BIẾN

        #region ĐIỀU KHIỂN
        private System.ComponentModel.IContainer components;
        private GARRERIASingleComboCom employeeCombo;
        private GARRERIAGroupBox filterGroupBox;
        private GARRERIAShadowPanel shadowPanel;
        private GARRERIAButton filterButton;
        private GARRERIAComboCom departmentCombo;
        private GARRERIAComboCom shiftCombo;
        private GARRERIANumericCom endNumeric;
        private GARRERIANumericCom monthNumeric;
        private GARRERIAButton searchButton;
        private GARRERIALabel ShiftLabel1;
        private GARRERIALabel ShiftLabel15;
        private GARRERIALabel ShiftLabel14;
        private GARRERIALabel ShiftLabel13;
        private GARRERIALabel ShiftLabel12;
        private GARRERIALabel ShiftLabel11;
        private GARRERIALabel ShiftLabel10;
        private GARRERIALabel ShiftLabel9;
        private GARRERIALabel ShiftLabel8;
        private GARRERIALabel ShiftLabel7;
        private GARRERIALabel ShiftLabel6;
        private GARRERIALabel ShiftLabel5;
        private GARRERIALabel ShiftLabel4;
        private GARRERIALabel ShiftLabel3;
        private GARRERIALabel ShiftLabel2;
        private GARRERIALabel ShiftLabel20;
        private GARRERIALabel ShiftLabel19;
        private GARRERIALabel ShiftLabel18;
        private GARRERIALabel ShiftLabel17;
        private GARRERIALabel ShiftLabel16;
        private GARRERIAButton exportButton;
        private GARRERIAComboCom sheetCombo;
        private GARRERIAButton applyButton;
        private GARRERIAButton importButton;
        private GARRERIAButton printButton;
        private GARRERIADockPanelControl dockPanelControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel;
        private DevExpress.XtraBars.Docking.ControlContainer dockContainer;
        private GARRERIAButton saveButton;
        private GARRERIAButton cancelButton;
        #endregion ĐIỀU KHIỂN

        #region CTOR
        /// <summary>
        /// Only builds the controls; no data object is created and no layout, data or combo binding
        /// is loaded.
        /// </summary>
        public FrmHr_Shift_Plan()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="day_start"></param>
        /// <param name="day_end"></param>
        public FrmHr_Shift_Plan(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            fileNameHint = string.Empty;
            excludedColumns = string.Empty;
            mPathFile = string.Empty;
            employeeId = string.Empty;
            fileName = string.Empty;
            // The passed range replaces the Today defaults, and it must be set before LoadData
            // below, which builds the data object from dayStart and dayEnd.
            dayStart = day_start;
            dayEnd = day_end;
            excludedColumns = ftsmain.BuildParameterName("SQL_PHAM_VI");
            // Must run before any step that touches controls, such as SetControls and the
            // employeeCombo setting below.
            InitializeComponent();            
            ShowTextFooter = ftsmain.GetInt32Para("SHOW_TEXTFOOTER", false) == 1;
            ConfigGrid();
            LoadLayout();
            // Runs before SetControls, which reads DataObject.DataSet; if this first load fails,
            // LoadData rethrows, so construction stops instead of binding combos to a missing data
            // object.
            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls();
            // Uses == 1, so only the value 1 enables the combo; a stored 2 leaves it disabled,
            // unlike the != 0 checks in LoadLayout.
            this.employeeCombo.Enabled = ftsmain.GetInt32Para("Hr_Shift_Plan_Depart_Analy_ENABLE") == 1;
            ArrangeColumns();
        }
        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="day_start"></param>
        /// <param name="day_end"></param>
        /// <param name="isdlg"></param>
        public FrmHr_Shift_Plan(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end,bool isdlg,string employee_id)
            : base(ftsmain, isdlg)
        {
            dayStart = DateTime.Today;
            dayEnd = DateTime.Today;
            fileNameHint = string.Empty;
            excludedColumns = string.Empty;
            mPathFile = string.Empty;
            employeeId = string.Empty;
            fileName = string.Empty;

            dayStart = day_start;
            dayEnd = day_end;
            // Only this dialog constructor sets employeeId; the other constructors leave it empty.
            employeeId = employee_id;
            excludedColumns = ftsmain.BuildParameterName("SQL_PHAM_VI");
            InitializeComponent();
            // The dialog reads the _DLG variants of the footer and employee-combo parameters, so
            // the dialog can be configured separately from the normal form.
            ShowTextFooter = ftsmain.GetInt32Para("SHOW_TEXTFOOTER_DLG", false) == 1;
            ConfigGrid();
            LoadLayout();
            LoadData();
            SelectReportPeriod(day_start, day_end);
            SetControls();
            this.employeeCombo.Enabled = ftsmain.GetInt32Para("Hr_Shift_Plan_DLG_Depart_Analy_ENABLE") == 1;
            ArrangeColumns();
        }
        #endregion CTOR
        /// <summary>
        /// Nạp giao diện
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is loaded first so the parameter-driven settings below override
            // whatever it applied.
            base.LoadLayout(ftsmain);
            // Each stored integer is cast straight to DevExpress BarItemVisibility, so the
            // parameter must hold a value that exists in that enum.
            this.ToolBar.NewVisible = (DevExpress.XtraBars.BarItemVisibility)ftsmain.GetInt32Para("TOOLBAR_BUTTON_NEW_VISIBLE");
            this.ToolBar.CopyVisible = (DevExpress.XtraBars.BarItemVisibility)ftsmain.GetInt32Para("TOOLBAR_BUTTON_DUPLICATE_VISIBLE");
            this.ToolBar.DeleteVisible = (DevExpress.XtraBars.BarItemVisibility)ftsmain.GetInt32Para("TOOLBAR_BUTTON_DELETE_VISIBLE");
            this.ToolBar.ConfigVisible = (DevExpress.XtraBars.BarItemVisibility)ftsmain.GetInt32Para("TOOLBAR_BUTTON_CONFIG_VISIBLE");
            this.ToolBar.PrintVisible = (DevExpress.XtraBars.BarItemVisibility)ftsmain.GetInt32Para("TOOLBAR_BUTTON_PRINT_VISIBLE");
            // Any nonzero value shows the group panel; only 0 hides it.
            this.grid.ViewGrid.OptionsView.ShowGroupPanel = ftsmain.GetInt32Para("GRID_GROUP_VISIBLE") != 0;


            //Nạp tên, chú thích trên các điều khiển

            this.exportButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText("btnLoadTimeKeepingRawData", GARRERIAMsgCategory.CAPTIONS);
            // The title and the body of the sheetCombo tooltip use the same key, read from the
            // CAPTIONS and TOOLTIPS categories.
            this.sheetCombo.ComboBox.ToolTipTitle = this.GARRERIAMain.ResourceManager.GetLocalizedText("cboDepartCode", GARRERIAMsgCategory.CAPTIONS);
            this.sheetCombo.ComboBox.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText("cboDepartCode", GARRERIAMsgCategory.TOOLTIPS);
            this.applyButton.ToolTip = this.GARRERIAMain.ResourceManager.GetLocalizedText("btnUpload", GARRERIAMsgCategory.TOOLTIPS);
            // Uses != 0, so any nonzero value, for example 2, enables the button.
            this.applyButton.Enabled = ftsmain.GetInt32Para("Hr_Shift_Plan_Btn_Upload_ENABLE") != 0;
            this.sheetCombo.ComboBox.Enabled = ftsmain.GetInt32Para("Hr_Shift_Plan_Depart_Code_ENABLE") != 0;
            //Thay đổi khả năng nhập của các cột
            DataGridView.Columns["cEmployeeName"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_cEmployeeName_ENABLE") != 0;
            // Each column is looked up by its field name, so each of these names must exist as a
            // column in the grid view.
            DataGridView.Columns["cClause_ID"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_cClause_ID_ENABLE") != 0;
            DataGridView.Columns["cJobs_ID"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_cJobs_ID_ENABLE") != 0;
            DataGridView.Columns["Eas_Code_Cardkey"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_Eas_Code_Cardkey_ENABLE") != 0;
            DataGridView.Columns["cShift_ID"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_cShift_ID_ENABLE") != 0;
            DataGridView.Columns["cEmployeeType_ID"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_cEmployeeType_ID_ENABLE") != 0;
            DataGridView.Columns["cLocation_id"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_cLocation_id_ENABLE") != 0;
            DataGridView.Columns["cKind_Time_ID"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_cKind_Time_ID_ENABLE") != 0;
            DataGridView.Columns["Start_Ot"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_Start_Ot_ENABLE") != 0;
            DataGridView.Columns["End_Ot"].OptionsColumn.AllowEdit = ftsmain.GetInt32Para("GRID_COLUMN_End_Ot_ENABLE") != 0;
        }
        /// <summary>
        /// Cập nhật mẩu tin
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // Errors from the base save are caught here and are not rethrown to the caller.
                base.UpdateRecord();
            }
            catch (Exception E)
            {
                // The message joins the localized MSG_UPDATED text, the MSG_SAVE_INFORMATION
                // constant and the full exception text.
                GARRERIAMessageBox.ShowErrorMessage(string.Concat(
                    this.GARRERIAMain.MsgManager.Localize(GARRERIAMsgConstant.MSG_UPDATED),
                    GARRERIAMsgConstant.MSG_SAVE_INFORMATION,
                    E.ToString()));
                // After any save error the form is closed instead of staying open for another
                // attempt.
                this.CloseForm();
            }
        }
        #region PUBLIC METHODS
        /// <summary>
        /// Khởi tạo dữ liệu
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The first call, made from a data constructor, creates the data object; both
                // fields then refer to that same instance, so later reloads through
                // mHr_Shift_Plan_V2 change what DataObject holds.
                if (mHr_Shift_Plan_V2 == null)
                {
                    DataObject = new Hr_Shift_Plan(GARRERIAMain, dayStart, dayEnd);
                    mHr_Shift_Plan_V2 = (Hr_Shift_Plan)DataObject;
                }
                else
                {
                    // The new range is copied onto the existing object before its LoadData, so the
                    // reload uses the current dayStart and dayEnd.
                    this.mHr_Shift_Plan_V2.Day_Start = dayStart;
                    this.mHr_Shift_Plan_V2.Day_End = dayEnd;
                    this.mHr_Shift_Plan_V2.LoadData();
                    // The grid filter is reloaded only on this refresh path; the first creation
                    // does not call it.
                    LoadGridFilter();
                }

            }
            catch (Exception E)
            {
                // Errors are shown. A failed reload is swallowed, but a failed first load is
                // rethrown so the constructor does not go on without a data object.
                GARRERIAMessageBox.ShowErrorMessage(E.ToString());
                if (mHr_Shift_Plan_V2 == null)
                    throw;
            }
        }
        /// <summary>
        /// Thiết lập các điều khiển
        /// </summary>
        public override void SetControls()
        {
            // Binds the combo to DataObject.DataSet with cDepart_Code as the value column and
            // cDepart_Name as the display column, so LoadData must have succeeded first; the last
            // argument is true when INIT_GRIDCOMBO_HIDDEN_COLUMN is nonzero.
            this.departmentCombo.Set(GARRERIAMain, GridColumnCaption.cDepart_Code,
                DataObject.DataSet, "cDepart_Code", "cDepart_Name",
                ComboComType.NameOnly,
                GARRERIAMain.GetInt32Para("INIT_GRIDCOMBO_HIDDEN_COLUMN") != 0
                );
            // Uses the same data set, the same cDepart_Code and cDepart_Name columns and the same
            // hidden-column flag as the combo above, and differs only in its caption.
            this.shiftCombo.Set(GARRERIAMain, GridColumnCaption.cDepart_Code_Analy,
                DataObject.DataSet, "cDepart_Code", "cDepart_Name",
                ComboComType.NameOnly,
                GARRERIAMain.GetInt32Para("INIT_GRIDCOMBO_HIDDEN_COLUMN") != 0
                );
        }
        #endregion PUBLIC METHODS

    }
}
