/*
 * Runs a form for importing monthly timekeeping data: the user picks a report period, a department
 * in the tree and employees, then fills a grid that has one column per day of the month, either by
 * loading an Excel sheet into it or by writing chosen day cells back into daily time-work records.
 * LoadData creates or reloads the Hr_Time_Work_Import business object for dayStart and dayEnd, and
 * that object, shared as DataObject, backs the grid, the tree and the employee list. Picking a
 * period in cclDate pushes pending changes through UpdateData, reloads the data and refills the
 * two day combos that bound the save range. Opening a file fills the sheet combo, and importing
 * reads the chosen sheet, checks its key columns and hands it to Import_Excel. Saving runs each
 * day cell through Check_Value_Import, the same check that gives bad cells the alert colour, and
 * writes the passing cells day by day into Hr_Time_Work_V3, stopping at the first locked day.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    #region 

    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.ShareBusiness.Common;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
    using Excel = Microsoft.Office.Interop.Excel;
    using System.Drawing;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraTreeList.Nodes;

    #endregion

    public class FrmHr_Time_Work_Import : FrmDataEditList
    {
        #region 

        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private IContainer component;
        /// <summary>
        /// Report-period picker whose items are ReportPeriod objects; a change runs
        /// ccl_date_change, which reloads the grid for the new start and end.
        /// </summary>
        private GARRERIASingleComboCom cclDate;
        private GARRERIAGroupBox grpImport;
        private GARRERIAButton btnExport;
        private GARRERIAButton btnOpenFile;
        /// <summary>
        /// Lists the sheets of the chosen workbook; its ItemIndex decides which sheet
        /// cclSheetExcel_Change and Button_IMPORT_Click read.
        /// </summary>
        private GARRERIAComboCom cclSheetExcel;
        private GARRERIAButton btnImport;
        private GARRERIADockPanelControl dockManager;
        private DockPanel dockPanelNote;
        private ControlContainer dockPanelNote_Container;
        /// <summary>
        /// Employee checklist filled by SetControls; its edit value text is passed as the employee
        /// list to Load_List_Employee_Import.
        /// </summary>
        private GARRERIACheckListCom clcEmployee;
        private GARRERIAButton btnLoadEmployee;
        private GARRERIAButton btnSave;
        /// <summary>
        /// End day of the save range; cclDayEnd_Change keeps it from falling below c10Day.
        /// </summary>
        private GARRERIASingleComboCom c11Day;
        /// <summary>
        /// Start day of the save range; cclDayStart_Change keeps c11Day from falling below it.
        /// </summary>
        private GARRERIASingleComboCom c10Day;
        private GARRERIAMemoCom txtNote;

        #endregion

        #region 
        /// <summary>
        /// Business object behind the grid; after LoadData it is the same instance as DataObject,
        /// and every import, save and cell-colour check goes through it.
        /// </summary>
        public Hr_Time_Work_Import mHr_Time_Work_Import;
        /// <summary>
        /// Caption of the wait dialog shown while an import runs.
        /// </summary>
        private const string MConst_MsgProcessingData = "Đang kết xuất... Xin vui lòng chờ...";
        private const string MConst_Save = "Kết xuất ra File Excel";
        private const string MConst_MsgOpenFile = "Bạn có muốn mở file vừa kế xuất không?";
        private const string MConst_MsgOpenFileError = "Không mở được file vừa kết xuất.";
        /// <summary>
        /// Index of the sheet last chosen in cclSheetExcel; reset to 0 whenever a new file is
        /// accepted.
        /// </summary>
        public int sheetindex;
        /// <summary>
        /// Sheet data most recently read, by cclSheetExcel_Change or by Button_IMPORT_Click; the
        /// import falls back to it when no sheet is selected in the combo.
        /// </summary>
        public DataTable tblExcelColumn;
        /// <summary>
        /// Kept as a field because cclSheetExcel_Change rereads its FileName after the dialog has
        /// closed; it stays null until the open button is first pressed.
        /// </summary>
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Current period bounds; set from the constructor arguments and replaced by the chosen
        /// ReportPeriod in ccl_date_change.
        /// </summary>
        private DateTime dayStart = DateTime.Today;
        private DateTime dayEnd = DateTime.Today;
        /// <summary>
        /// Holds the value from GetDateTimeServer after construction; InitializeShift uses it to
        /// preselect the current day when it lies inside the period.
        /// </summary>
        private DateTime toDay = DateTime.Today;
        /// <summary>
        /// Id of the focused tree node, set in FocusedNodeChanged and sent as the first argument of
        /// Load_List_Employee_Import.
        /// </summary>
        private string mMin_Employid = string.Empty;
        /// <summary>
        /// ParentId of the focused tree node, set alongside mMin_Employid.
        /// </summary>
        private string mMax_Employid = string.Empty;
        /// <summary>
        /// Receives the out value of LoadDataImport during a save.
        /// </summary>
        private string val_in = string.Empty;
        private string mReportPath = string.Empty;
        /// <summary>
        /// Language text from language_msgopen, passed to Import_Excel with each import.
        /// </summary>
        private string Msgopen = string.Empty;
        /// <summary>
        /// Full path of the accepted workbook; empty until openFileDialog_FileOk runs, and
        /// Button_IMPORT_Click refuses to import while it is empty.
        /// </summary>
        public string mPathFile = string.Empty;
        /// <summary>
        /// Tail of the file name from the last last_index marker onward; sheets are listed and read
        /// only when it equals frm_Time_Work_Import_SearchXsx.
        /// </summary>
        private string mReportExtension = string.Empty;
        #endregion

        #region 
        /// <summary>
        /// Only builds the controls; no data is loaded or bound.
        /// </summary>
        public FrmHr_Time_Work_Import()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds a non-dialog form for the given period. The order matters: the date used for the
        /// default day must be known before InitializeShift, the tree is bound before its first
        /// node is focused, and LoadData runs before ConfigGrid and SetControls, which read
        /// DataObject. Unlike the dialog constructor, this one does not call BindGrid itself.
        /// </summary>
        public FrmHr_Time_Work_Import(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string stype) : base(ftsmain)
        {
            this.toDay = DateTime.Today;
            this.dayStart = day_start;
            this.dayEnd = day_end;
            // Replaces the local date just set with the value from GetDateTimeServer;
            // InitializeShift compares the period against this value.
            this.toDay = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(ftsmain);
            this.Msgopen = CodeUtilities.BasicFunction.language_msgopen;
            this.InitializeComponent();

            // Footer text is shown only when export is allowed.
            this.ShowTextFooter = CodeUtilities.BasicFunction._allow_export != 0;
            this.RelTreeListIdField = CodeUtilities.BasicField.Id;
            this.RelGridIdField = CodeUtilities.BasicField.Id;
            this.ParentRelGridIdField = CodeUtilities.BasicField.ParentId;
            // Có cho phép xem cây danh mục hay không
            this.ShowTreeList = CodeUtilities.BasicFunction._is_view_cay != 0;
            this.BindTreeList();
            this.ConfigTreeList();
            // chon bo phan dau renbevan
            if (this.treeList.Nodes.Count > CodeUtilities.BasicNumeric.Numeric_0_Value)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[CodeUtilities.BasicNumeric.Numeric_0_Value]);
            }
            this.LoadData();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.SetControls();
            // Selects the period matching the arguments, then fills the day combos for it;
            // InitializeShift takes dayStart and dayEnd exactly as passed in.
            this.Initialize_Day_End_Start(this.dayStart, this.dayEnd);
            this.InitializeShift(this.dayStart, this.dayEnd);
        }

        /// <summary>
        /// Same sequence as the other constructor, but passes isdlg to the base and binds the grid
        /// before LoadData.
        /// </summary>
        public FrmHr_Time_Work_Import(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string stype,bool isdlg) : base(ftsmain, isdlg)
        {
            this.toDay = DateTime.Today;
            this.dayStart = day_start;
            this.dayEnd = day_end;
            this.toDay = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(ftsmain);
            this.Msgopen = CodeUtilities.BasicFunction.language_msgopen;
            this.InitializeComponent();

            this.ShowTextFooter = CodeUtilities.BasicFunction._allow_export != 0;
            this.RelTreeListIdField = CodeUtilities.BasicField.Id;
            this.RelGridIdField = CodeUtilities.BasicField.Id;
            this.ParentRelGridIdField = CodeUtilities.BasicField.ParentId;
            // Có cho phép xem cây danh mục hay không
            this.ShowTreeList = CodeUtilities.BasicFunction._is_view_cay != 0;
            this.BindTreeList();
            this.ConfigTreeList();
            // chon bo phan dau renbevan
            if (this.treeList.Nodes.Count > CodeUtilities.BasicNumeric.Numeric_0_Value)
            {
                this.treeList.SetFocusedNode(this.treeList.Nodes[CodeUtilities.BasicNumeric.Numeric_0_Value]);
            }

            this.BindGrid();
            this.LoadData();
            this.ConfigGrid();
            this.ConfigAction();
            this.LoadLayout();
            this.SetControls();
            this.Initialize_Day_End_Start(this.dayStart, this.dayEnd);
            this.InitializeShift(this.dayStart, this.dayEnd);
        }

        /// <summary>
        /// Hides the New, Copy, Delete and Print toolbar items, keeps Config, and sets import and
        /// per-column edit rights from the permission flags. Each column lookup by field name needs
        /// that column to exist, which BindGrid ensures. LayoutGrid also sets AllowEdit from the
        /// saved column info, so whichever of the two runs last decides the edit state.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Always;
            ToolBar.PrintVisible = BarItemVisibility.Never;

            grid.ViewGrid.OptionsView.ShowGroupPanel = CodeUtilities.BasicFunction._is_group != 0;
            // The import button and sheet combo both follow the new-record permission here;
            // Button_Open_File_Click later resets them from their own flags once a file dialog has
            // been shown.
            btnImport.Enabled = CodeUtilities.BasicFunction._is_new != 0;
            cclSheetExcel.ComboBox.Enabled = CodeUtilities.BasicFunction._is_new != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.Employid].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_employid != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.Employname].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_employname != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.Id].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_strid != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.Name].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_name != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.DayWork].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_hrm_time != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.StrID].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_hrm_timekeeping != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.ActRateShift].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_rateshift != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.TimeKeep].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_timekeep != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.WorkValue1].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_value1 != 0;
            grid.ViewGrid.Columns[CodeUtilities.BasicField.Description].OptionsColumn.AllowEdit = CodeUtilities.BasicFunction._is_note != 0;
        }
        #endregion

        #region 

        /// <summary>
        /// Runs the base save; on any exception it shows message 846 with the full exception text
        /// and then closes the form.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize("846") + string.Empty + ex.ToString());
                this.CloseForm();
            }
        }

        /// <summary>
        /// On the first call it creates Hr_Time_Work_Import for dayStart and dayEnd and stores it
        /// both as DataObject and as mHr_Time_Work_Import. Later calls keep the same object, push
        /// the new bounds into Day_Start and Day_End and reload it, so grid bindings made against
        /// its tables stay on that object. Any exception is shown with its full text instead of
        /// being thrown.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Kiểm tra đối tượng đã tồn tại chưa
                if (this.mHr_Time_Work_Import == null)
                {
                    this.DataObject = new Hr_Time_Work_Import(this.GARRERIAMain, this.dayStart, this.dayEnd);
                    this.mHr_Time_Work_Import = ((Hr_Time_Work_Import)(this.DataObject));
                }
                else
                {
                    this.mHr_Time_Work_Import.Day_Start = this.dayStart;
                    this.mHr_Time_Work_Import.Day_End = this.dayEnd;
                    this.mHr_Time_Work_Import.LoadData();
                }
            }
            catch (Exception ex)
            {
                // Hiển thị lỗi
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the employee checklist from the employee table in DataObject's data set, bound to
        /// the EmployIds field; DataObject must already be set.
        /// </summary>
        public override void SetControls()
        {
            this.clcEmployee.Set(this.GARRERIAMain, this.DataObject.DataSet, CodeUtilities.BasicField.EmployIds, CodeUtilities.TableName.Employ, string.Empty);
        }

        /// <summary>
        /// Builds the department tree from the Department table, linking nodes through Id and
        /// ParentId, and shows the Id, ParentId and Name columns according to their visibility
        /// flags.
        /// </summary>
        public override void BindTreeList()
        {
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[CodeUtilities.TableName.Department], CodeUtilities.BasicField.Id, CodeUtilities.BasicField.ParentId);
            // Đưa thông  tin hiển thị lên
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Id), CodeUtilities.BasicFunction._is_Id_visible != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.ParentId), CodeUtilities.BasicFunction._is_ParentId_visible != 0);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Name), CodeUtilities.BasicFunction._is_Name_visible != 0);

            this.treeList.BindData();
        }

        /// <summary>
        /// Creates the grid on the business object's table and adds its columns: record, employee
        /// and department keys, the work date, the StrID, rate-shift and timekeeping columns, one
        /// text column per day from Col1 to Col31, two work values and a description. All 31 day
        /// columns are always created, and LayoutGrid hides those past the end of the period's
        /// month. The handler attached at the end colours day cells that fail the import check.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(this.mHr_Time_Work_Import.DataSet, this.mHr_Time_Work_Import.DataTable, this.mHr_Time_Work_Import.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.RecordId), CodeUtilities.BasicFunction._is_RecordId_visible != 0, CodeUtilities.BasicFunction._is_RecordId_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Employid), CodeUtilities.BasicFunction._is_employid_visible != 0, CodeUtilities.BasicFunction._is_employid_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Employname), CodeUtilities.BasicFunction._is_employname_visible != 0, CodeUtilities.BasicFunction._is_employname_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Id), CodeUtilities.BasicFunction._is_Id_visible != 0, CodeUtilities.BasicFunction._is_Id_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.ParentId), CodeUtilities.BasicFunction._is_ParentId_visible != 0, CodeUtilities.BasicFunction._is_ParentId_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Name), CodeUtilities.BasicFunction._is_Name_visible != 0, CodeUtilities.BasicFunction._is_Name_enable != 0);

            grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.DayWork), CodeUtilities.Formater.Format_DateDateNew);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.StrID), CodeUtilities.BasicFunction._is_hrm_timekeeping_visible != 0, CodeUtilities.BasicFunction._is_hrm_timekeeping_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.ActRateShift), CodeUtilities.BasicFunction._is_rateshift_visible != 0, CodeUtilities.BasicFunction._is_rateshift_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.TimeKeep), CodeUtilities.BasicFunction._is_timekeep_visible != 0, CodeUtilities.BasicFunction._is_timekeep_enable != 0);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col1), CodeUtilities.BasicFunction._is_col1_visible != 0, CodeUtilities.BasicFunction._is_col1_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col2), CodeUtilities.BasicFunction._is_col2_visible != 0, CodeUtilities.BasicFunction._is_col2_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col3), CodeUtilities.BasicFunction._is_col3_visible != 0, CodeUtilities.BasicFunction._is_col3_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col4), CodeUtilities.BasicFunction._is_col4_visible != 0, CodeUtilities.BasicFunction._is_col4_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col5), CodeUtilities.BasicFunction._is_col5_visible != 0, CodeUtilities.BasicFunction._is_col5_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col6), CodeUtilities.BasicFunction._is_col6_visible != 0, CodeUtilities.BasicFunction._is_col6_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col7), CodeUtilities.BasicFunction._is_col7_visible != 0, CodeUtilities.BasicFunction._is_col7_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col8), CodeUtilities.BasicFunction._is_col8_visible != 0, CodeUtilities.BasicFunction._is_col8_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col9), CodeUtilities.BasicFunction._is_col9_visible != 0, CodeUtilities.BasicFunction._is_col9_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col10), CodeUtilities.BasicFunction._is_col10_visible != 0, CodeUtilities.BasicFunction._is_col10_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col11), CodeUtilities.BasicFunction._is_col11_visible != 0, CodeUtilities.BasicFunction._is_col11_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col12), CodeUtilities.BasicFunction._is_col12_visible != 0, CodeUtilities.BasicFunction._is_col12_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col13), CodeUtilities.BasicFunction._is_col13_visible != 0, CodeUtilities.BasicFunction._is_col13_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col14), CodeUtilities.BasicFunction._is_col14_visible != 0, CodeUtilities.BasicFunction._is_col14_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col15), CodeUtilities.BasicFunction._is_col15_visible != 0, CodeUtilities.BasicFunction._is_col15_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col16), CodeUtilities.BasicFunction._is_col16_visible != 0, CodeUtilities.BasicFunction._is_col16_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col17), CodeUtilities.BasicFunction._is_col17_visible != 0, CodeUtilities.BasicFunction._is_col17_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col18), CodeUtilities.BasicFunction._is_col18_visible != 0, CodeUtilities.BasicFunction._is_col18_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col19), CodeUtilities.BasicFunction._is_col19_visible != 0, CodeUtilities.BasicFunction._is_col19_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col20), CodeUtilities.BasicFunction._is_col20_visible != 0, CodeUtilities.BasicFunction._is_col20_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col21), CodeUtilities.BasicFunction._is_col21_visible != 0, CodeUtilities.BasicFunction._is_col21_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col22), CodeUtilities.BasicFunction._is_col22_visible != 0, CodeUtilities.BasicFunction._is_col22_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col23), CodeUtilities.BasicFunction._is_col23_visible != 0, CodeUtilities.BasicFunction._is_col23_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col24), CodeUtilities.BasicFunction._is_col24_visible != 0, CodeUtilities.BasicFunction._is_col24_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col25), CodeUtilities.BasicFunction._is_col25_visible != 0, CodeUtilities.BasicFunction._is_col25_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col26), CodeUtilities.BasicFunction._is_col26_visible != 0, CodeUtilities.BasicFunction._is_col26_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col27), CodeUtilities.BasicFunction._is_col27_visible != 0, CodeUtilities.BasicFunction._is_col27_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col28), CodeUtilities.BasicFunction._is_col28_visible != 0, CodeUtilities.BasicFunction._is_col28_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col29), CodeUtilities.BasicFunction._is_col29_visible != 0, CodeUtilities.BasicFunction._is_col29_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col30), CodeUtilities.BasicFunction._is_col30_visible != 0, CodeUtilities.BasicFunction._is_col30_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Col31), CodeUtilities.BasicFunction._is_col31_visible != 0, CodeUtilities.BasicFunction._is_col31_enable != 0);

            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.WorkValue1), CodeUtilities.BasicFunction._is_value1_visible != 0, CodeUtilities.BasicFunction._is_value1_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.WorkValue2), CodeUtilities.BasicFunction._is_value2_visible != 0, CodeUtilities.BasicFunction._is_value2_enable != 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(CodeUtilities.BasicField.Description), CodeUtilities.BasicFunction._is_note_visible != 0, CodeUtilities.BasicFunction._is_note_enable != 0);
            grid.BindData();
            // Set mau
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(this.ViewGrid_RowCellStyle);
        }

        /// <summary>
        /// Applies the saved layout to each column in two passes: the first resets every column's
        /// VisibleIndex to the stored position, passing its absolute index, and the second loads
        /// the full column info and applies width, edit, filter, fixed, summary and required
        /// settings. Day columns take their caption from GetTitleColumn instead of the stored
        /// display name.
        /// </summary>
        protected override void LayoutGrid()
        {
            try
            {
                grid.ViewGrid.OptionsView.ShowAutoFilterRow = CodeUtilities.BasicFunction._is_autofilter != 0;
                foreach (GridColumn gridColumn in this.grid.ViewGrid.Columns)
                {
                    // Đưa column về trạng thái ban đầu
                    gridColumn.VisibleIndex = this.GARRERIAMain.GridManager.GetColumnIndex(this.Name, CodeUtilities.TableName.TimeWorkImport, gridColumn.FieldName, gridColumn.AbsoluteIndex);
                }

                foreach (GridColumn gridColumn in this.grid.ViewGrid.Columns)
                {
                    GARRERIAGridColumnInfo columnInfo = this.GARRERIAMain.GridManager.LoadColumnInfo(this.Name, CodeUtilities.TableName.TimeWorkImport, gridColumn.FieldName);
                    gridColumn.VisibleIndex = columnInfo.VisibleIndex;
                    gridColumn.Width = columnInfo.Width;
                    gridColumn.OptionsColumn.AllowEdit = columnInfo.Enabled;
                    gridColumn.OptionsFilter.AllowFilter = columnInfo.Filtered;

                    // A field name that starts with the col prefix is a day column, and the rest
                    // of the name after the prefix is the day of the month.
                    if(gridColumn.FieldName.IndexOf(CodeUtilities.BasicString.col) == 0)
                    {
                        // A suffix that is not a number throws out to the outer catch, and the
                        // remaining columns are then not laid out.
                        int day = Convert.ToInt32(gridColumn.FieldName.Substring(CodeUtilities.BasicNumeric.Numeric_3_Value));

                        try
                        {
                            // Builds the date in dayStart's month; for a day that month lacks,
                            // such as 31 in a 30-day month or 30 in February, the constructor
                            // throws and the catch below hides the column.
                            DateTime dtemp = new DateTime(dayStart.Year, dayStart.Month, day);
                            gridColumn.Caption = this.GetTitleColumn(this.Name, dtemp);
                            gridColumn.Visible = CodeUtilities.BasicNumeric.Numeric_1_Value == 1;
                        }
                        catch
                        {
                            gridColumn.Visible = CodeUtilities.BasicNumeric.Numeric_0_Value == 1;
                        }
                    }
                    else
                    {
                        gridColumn.Caption = columnInfo.DisplayName;
                    }
                    // Columns saved as fixed are pinned to the left; all others scroll.
                    gridColumn.Fixed = columnInfo.FixColumn ? FixedStyle.Left : FixedStyle.None;

                    if (columnInfo.IsSum)
                        this.grid.SetSummary(gridColumn, columnInfo.SumType);

                    // Neu cot bat buoc phai nhap
                    IRequire column = gridColumn as IRequire;

                    if (column != null)
                    {
                        // Đưa giá trị này vào control
                        column.Require = columnInfo.Require;

                        if (column.Require)
                        {
                            // Đưa màu cho cột di trên
                            gridColumn.AppearanceCell.BackColor = SystemColors.Info;
                            gridColumn.AppearanceCell.Options.UseBackColor = CodeUtilities.BasicNumeric.Numeric_1_Value == 1;
                        }
                    }
                }

                // Co can dich sang Nhat khong
                if (this.GARRERIAMain.Language == GARRERIA.Base.Systems.Language.JP)
                    this.grid.SetFont(CodeUtilities.BasicString.Font);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clears both ids before calling the base so they stay empty if the base throws. It then
        /// reads the focused node's Id and ParentId from its data row and widens the row indicator
        /// to fit the current row count. Only GARRERIAException is handled; other exceptions
        /// propagate.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            try
            {
                // Dua gia tri chuyen
                this.mMin_Employid = string.Empty;
                this.mMax_Employid = string.Empty;
                base.FocusedNodeChanged(node);

                this.mMin_Employid = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.RelTreeListIdField].ToString();
                this.mMax_Employid = ((DataRowView)this.TreeList.GetDataRecordByNode(node))[this.ParentRelGridIdField].ToString();

                this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            }
            catch (GARRERIAException fex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fex);
            }
        }

        #endregion        

        #region 

        /// <summary>
        /// Colours day cells in data rows whose value Check_Value_Import rejects for that row's
        /// StrID and TimeKeep. Negative row handles, which DevExpress uses for group and filter
        /// rows, are skipped. Button_SaveChanged_Click calls the same check with the same
        /// arguments, so a coloured cell is one the save leaves out.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= CodeUtilities.BasicNumeric.Numeric_0_Value)
                {
                    // Tô Màu Khi có bất Thường.
                    if (e.Column.FieldName.StartsWith(CodeUtilities.BasicString.col))
                    {
                        String timekeep = this.grid.ViewGrid.GetRowCellValue(e.RowHandle, CodeUtilities.BasicField.TimeKeep).ToString();
                        String empid = this.grid.ViewGrid.GetRowCellValue(e.RowHandle, CodeUtilities.BasicField.StrID).ToString();
                        Object val_current = this.grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                        // Empty cells are neither checked nor coloured.
                        if (!val_current.ToString().Equals(string.Empty))
                        {
                            if (!mHr_Time_Work_Import.Check_Value_Import(empid, timekeep, val_current))
                            {
                                e.Appearance.BackColor = GARRERIA.Base.Utilities.Functions.String2Color(CodeUtilities.BasicString.color_allert);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e) 
        {
            try
            {
                if (e.Column != null)
                {
                    bool val = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(e.Column.Name, this.Msgopen);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a day-column caption from the day number, the day separator and a weekday name.
        /// The name starts as the English DayOfWeek text. It is replaced only when the language is
        /// not viw_day but equals jap and the upper-cased name matches one of the weekday
        /// constants; the new text is read under the form name plus separator plus English name,
        /// with the matching constant ending in _text as fallback. For a 7th that falls on a
        /// Monday, the result is 7, then the separator, then Monday or its localized text.
        /// </summary>
        private string GetTitleColumn(string sname_form, DateTime d)
        {
            string str_date = d.DayOfWeek.ToString();
            if (!CodeUtilities.BasicFunction.viw_day.Equals(this.GARRERIAMain.Language))
            {
                if (CodeUtilities.BasicString.jap.Equals(this.GARRERIAMain.Language))
                {
                    switch (str_date.ToUpper())
                    {
                        case CodeUtilities.BasicString.sun:
                            str_date = this.GARRERIAMain.ResourceManager.GetLocalizedText(sname_form + CodeUtilities.BasicString.key_separator + str_date, CodeUtilities.BasicString.sun_text);
                            break;
                        case CodeUtilities.BasicString.mon:
                            str_date = this.GARRERIAMain.ResourceManager.GetLocalizedText(sname_form + CodeUtilities.BasicString.key_separator + str_date, CodeUtilities.BasicString.mon_text);
                            break;
                        case CodeUtilities.BasicString.tue:
                            str_date = this.GARRERIAMain.ResourceManager.GetLocalizedText(sname_form + CodeUtilities.BasicString.key_separator + str_date, CodeUtilities.BasicString.tue_text);
                            break;
                        case CodeUtilities.BasicString.wed:
                            str_date = this.GARRERIAMain.ResourceManager.GetLocalizedText(sname_form + CodeUtilities.BasicString.key_separator + str_date, CodeUtilities.BasicString.wed_text);
                            break;
                        case CodeUtilities.BasicString.thu:
                            str_date = this.GARRERIAMain.ResourceManager.GetLocalizedText(sname_form + CodeUtilities.BasicString.key_separator + str_date, CodeUtilities.BasicString.thu_text);
                            break;
                        case CodeUtilities.BasicString.fri:
                            str_date = this.GARRERIAMain.ResourceManager.GetLocalizedText(sname_form + CodeUtilities.BasicString.key_separator + str_date, CodeUtilities.BasicString.fri_text);
                            break;
                        case CodeUtilities.BasicString.sat:
                            str_date = this.GARRERIAMain.ResourceManager.GetLocalizedText(sname_form + CodeUtilities.BasicString.key_separator + str_date, CodeUtilities.BasicString.sat_text);
                            break;
                    };
                }
            };

            int val_day = d.Day;

            return val_day.ToString() + CodeUtilities.BasicString.day + str_date;
        }

        /// <summary>
        /// Returns the dictionary list form type that the shared lookup gives for a table name.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Returns the dictionary edit form type that the HRM lookup gives for a table name.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        #endregion

        #region Method linh tinh

        //Lấy tháng hiện tại
        private void Initialize_Day_End_Start(DateTime month_start, DateTime day_end)
        {
            // Loads the monthly report periods into cclDate and selects the first. It then looks
            // for a period whose start and end both equal the arguments and selects it; if none
            // matches, the first period stays selected. The match compares full DateTime values,
            // so a time part on either bound prevents a match.
            ArrayList arr = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            this.cclDate.Set(arr);
            this.cclDate.ComboBox.SelectedIndex = CodeUtilities.BasicNumeric.Numeric_0_Value;
            for (int i = CodeUtilities.BasicNumeric.Numeric_0_Value; i < this.cclDate.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod item = ((ReportPeriod)(this.cclDate.ComboBox.Properties.Items[i]));
                if (item.DayStart == month_start)
                {
                    if (item.DayEnd == day_end)
                    {
                        this.cclDate.ComboBox.SelectedIndex = i;
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Fills both day combos with 1 up to the last day of the period and picks today's day when
        /// the period holds the server date, else the period's start day, kept within the list.
        /// </summary>
        private void InitializeShift(DateTime _from_work, DateTime _end_work)
        {
            // Clears both combos first so that a period change does not leave the days of the
            // previous period listed.
            this.c10Day.ComboBox.Properties.Items.Clear();
            this.c11Day.ComboBox.Properties.Items.Clear();
            ArrayList days = new ArrayList();

            // The list runs to the end date's day, not to the month length; for a period ending on
            // day 25 the list holds 1 to 25.
            for (int i = CodeUtilities.BasicNumeric.Numeric_1_Value; i <= _end_work.Day; i++)
            {
                days.Add(i);
            }

            c10Day.Set(days);
            c11Day.Set(days);
            // chon ngay hien tai
            int selDay = (toDay.Date >= _from_work.Date && toDay.Date <= _end_work.Date) ? toDay.Day : _from_work.Day;
            selDay = Math.Min(selDay, _end_work.Day);
            c10Day.ComboBox.SelectedIndex = selDay - CodeUtilities.BasicNumeric.Numeric_1_Value;
            c11Day.ComboBox.SelectedIndex = selDay - CodeUtilities.BasicNumeric.Numeric_1_Value;
        }


        /// <summary>
        /// Pushes pending changes of the current business object through UpdateData before
        /// switching, because LoadData then reloads that object for the new bounds. Afterwards the
        /// day combos are rebuilt and set to the new start and end days, replacing the default that
        /// InitializeShift picked. Only GARRERIAException is handled here.
        /// </summary>
        private void ccl_date_change(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (mHr_Time_Work_Import != null)
                {
                    mHr_Time_Work_Import.UpdateData();
                }
                ReportPeriod r = (ReportPeriod)cclDate.ComboBox.SelectedItem;
                dayStart = r.DayStart;
                dayEnd = r.DayEnd;
                this.LoadData();
                this.InitializeShift(dayStart, dayEnd);
                c10Day.ComboBox.EditValue = dayStart.Day;
                c11Day.ComboBox.EditValue = dayEnd.Day;

            }
            catch (GARRERIA.Base.Systems.GARRERIAException fex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fex);
            }


        }

        /// <summary>
        /// Asks the business object to count shifts and shows the full exception text on failure.
        /// </summary>
        private void Button_CountShift_Click(object sender, EventArgs e)
        {
            try
            {
                this.mHr_Time_Work_Import.Count_Shift();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Shows a save dialog titled with the export prefix and title. The default file name is
        /// the part of the product name after its last product_separator. When the separator is
        /// absent, LastIndexOf gives -1, index becomes 0 and the whole name is kept; when the
        /// separator is the last character, index equals the length and the default name is empty.
        /// </summary>
        private void Button_Export_Click(object sender, EventArgs e)
        {
            try
            {
                string title = CodeUtilities.BasicString.export_title;
                string filter = CodeUtilities.BasicString.export_filter;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                string fileName = System.Windows.Forms.Application.ProductName;
                int index = fileName.LastIndexOf(CodeUtilities.BasicString.product_separator) + CodeUtilities.BasicNumeric.Numeric_1_Value;
                if (index > CodeUtilities.BasicNumeric.Numeric_0_Value)
                {
                    fileName = fileName.Substring(index, fileName.Length - index);
                }
                saveFileDialog.Title = CodeUtilities.BasicString.export_title_prefix + title;
                saveFileDialog.FileName = fileName;
                saveFileDialog.Filter = filter;
                saveFileDialog.ShowDialog();
            }
            catch (Exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgExportError, CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgExportError_Vie));
            }
        }

        /// <summary>
        /// Adds a header row to the first worksheet of an existing workbook. The top row is
        /// inserted with the rows below shifting down, and each visible grid column writes its
        /// field name into the header row, filling consecutive Excel columns from 1 so that hidden
        /// columns leave no gap. Field names are what Button_IMPORT_Click compares sheet column
        /// names against. The workbook is saved, and the finally block closes it, quits Excel and
        /// releases the COM objects even after an error.
        /// </summary>
        private void ExportGridHeader(string path)
        {
            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook workbook = null;
            Excel.Worksheet worksheet = null;
            try
            {
                workbook = excelApp.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                excelApp.Visible = CodeUtilities.BasicFunction._is_excel_visible != 0;
                worksheet = (Excel.Worksheet)workbook.Worksheets[CodeUtilities.BasicNumeric.Numeric_1_Value];
                ((Excel.Range)worksheet.Rows[CodeUtilities.BasicNumeric.Numeric_1_Value, Type.Missing]).Insert(Excel.XlInsertShiftDirection.xlShiftDown, Excel.XlInsertFormatOrigin.xlFormatFromLeftOrAbove);
                int excelColumn = CodeUtilities.BasicNumeric.Numeric_1_Value;
                for (int i = CodeUtilities.BasicNumeric.Numeric_0_Value; i < this.grid.ViewGrid.Columns.Count; i++)
                {
                    if (this.grid.ViewGrid.Columns[i].Visible)
                    {
                        worksheet.Cells[CodeUtilities.BasicNumeric.ExcelHeaderRow, excelColumn] = this.grid.ViewGrid.Columns[i].FieldName;
                        worksheet.Columns.NumberFormat = CodeUtilities.BasicString.text_format;
                        // Both header format rows get the same styling in this column.
                        this.FormatHeaderCell(worksheet, CodeUtilities.BasicNumeric.ExcelHeaderFormatRow1, excelColumn);
                        this.FormatHeaderCell(worksheet, CodeUtilities.BasicNumeric.ExcelHeaderFormatRow2, excelColumn);
                        excelColumn += CodeUtilities.BasicNumeric.Numeric_1_Value;
                    }
                }
                workbook.Save();
            }
            catch (Exception)
            {
            }
            finally
            {
                // The workbook is closed before Excel quits, and the worksheet is released before
                // the workbook and the workbook before the application; workbook and worksheet
                // stay null if opening failed.
                if (workbook != null)
                {
                    workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                }
                excelApp.Quit();
                if (worksheet != null)
                {
                    releaseObject(worksheet);
                }
                if (workbook != null)
                {
                    releaseObject(workbook);
                }
                releaseObject(excelApp);
            }
        }

        /// <summary>
        /// Releases a COM wrapper with Marshal.ReleaseComObject and forces a garbage collection in
        /// every case. A failed release is rethrown as a new exception whose message is
        /// release_error followed by the original exception text; since ExportGridHeader calls this
        /// from its finally block, such an error leaves that method.
        /// </summary>
        public void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                throw new Exception(CodeUtilities.BasicString.release_error + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Styles one header cell: merges it when _is_merge is set, selects it, centres it both
        /// ways, and applies the configured font name and fill colour index.
        /// </summary>
        private void FormatHeaderCell(Excel.Worksheet worksheet, int row, int column)
        {
            Excel.Range range = (Excel.Range)worksheet.Cells[row, column];
            range.Merge(CodeUtilities.BasicFunction._is_merge != 0);
            range.Select();
            range.HorizontalAlignment = Excel.Constants.xlCenter;
            range.VerticalAlignment = Excel.Constants.xlCenter;
            range.Font.Name = CodeUtilities.BasicString.FontName;
            range.Interior.ColorIndex = CodeUtilities.BasicNumeric.ExcelHeaderColorIndex;
        }

        #endregion


        #region dùng để import excel

        /// <summary>
        /// Refuses to open a file while the business object is locked. Otherwise it creates a fresh
        /// dialog each time, with openFileDialog_FileOk attached to handle an accepted file. After
        /// the dialog closes, whatever its result, the sheet combo and import button are enabled
        /// according to their own flags.
        /// </summary>
        private void Button_Open_File_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.mHr_Time_Work_Import.Is_lock)
                {
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgLocked, CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgLocked_Vie));
                    return;
                }
                openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgFilter;
                openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog_FileOk);
                openFileDialog.Title = this.GARRERIAMain.ResourceManager.GetLocalizedText(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgImportFromOtherData, CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgImportFromOtherData_Vie);
                DialogResult result = openFileDialog.ShowDialog();
                cclSheetExcel.ComboBox.Enabled = CodeUtilities.BasicFunction._is_sheet_enable != 0;
                btnImport.Enabled = CodeUtilities.BasicFunction._is_import_enable != 0;
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reads the chosen sheet of the dialog's file into tblExcelColumn. Before any file has
        /// been opened openFileDialog is null, and the resulting exception is shown as a message.
        /// </summary>
        private void cclSheetExcel_Change(object sender, System.EventArgs e)
        {
            try
            {
                sheetindex = cclSheetExcel.ComboBox.ItemIndex;
                DataTable tblSheet = ImportBase.GetSheetData2007(openFileDialog.FileName, sheetindex);
                if (this.tblExcelColumn != null)
                    this.tblExcelColumn = null;
                this.tblExcelColumn = tblSheet;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Imports the selected sheet into the business object, and every exit path hides and
        /// disposes the wait dialog. It needs a path set by openFileDialog_FileOk, rereads the
        /// selected sheet, requires the Employid and StrID columns and at least one row, then calls
        /// Import_Excel with the table, Msgopen and the list of sheet columns the grid lacks.
        /// </summary>
        private void Button_IMPORT_Click(object sender, System.EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm frm = null;
            frm = new DevExpress.Utils.WaitDialogForm(MConst_MsgProcessingData, this.GARRERIAMain.ResourceManager.GetLocalizedText(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgProcess, CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgProcess_Vie), new System.Drawing.Size(CodeUtilities.BasicNumeric.Numeric_200_Value, CodeUtilities.BasicNumeric.Numeric_50_Value));
            try
            {
                if (mPathFile.Length == 0)
                {
                    frm.Hide();
                    frm.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgNonFile));
                }
                else
                {
                    // With a sheet selected, the sheet is read again from mPathFile; for any other
                    // extension the table stays the empty one created here, which then fails the
                    // key-column check below. With no sheet selected, the table from
                    // cclSheetExcel_Change is used, and if there is none the check below throws
                    // and the outer catch shows the error.
                    if (cclSheetExcel.ComboBox.ItemIndex >= CodeUtilities.BasicNumeric.Numeric_0_Value)
                    {
                        DataTable tblExcelColumn = new DataTable();
                        if (mReportExtension.Equals(CodeUtilities.BasicFunction.frm_Time_Work_Import_SearchXsx))
                        {
                            tblExcelColumn = ImportBase.GetSheetData2007(mPathFile, cclSheetExcel.ComboBox.ItemIndex);
                        }

                        if (this.tblExcelColumn != null)
                            this.tblExcelColumn = null;
                        this.tblExcelColumn = tblExcelColumn;
                        this.tblExcelColumn.TableName = tblExcelColumn.TableName;

                    }

                    // Both key columns must be present by name; otherwise the import stops with
                    // the file-error message.
                    if (!this.tblExcelColumn.Columns.Contains(CodeUtilities.BasicField.Employid) ||
                        !this.tblExcelColumn.Columns.Contains(CodeUtilities.BasicField.StrID))
                    {
                        frm.Hide();
                        frm.Dispose();
                        this.Cursor = Cursors.Default;
                        GARRERIAMessageBox.ShowErrorMessage(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgErrorFile);
                        return;
                    }
                    string mReport_Import = string.Empty;
                    // Collects the sheet columns that have no grid column of the same name, each
                    // prefixed by the comma constant. For a sheet with Employid, StrID, Extra and
                    // Memo where only the first two are grid fields, the text is the comma, Extra,
                    // the comma, Memo.
                    foreach (DataColumn dtc in this.tblExcelColumn.Columns)
                    {
                        if (this.grid.ViewGrid.Columns[dtc.ColumnName] == null)
                        {
                            mReport_Import += CodeUtilities.BasicString.comma + dtc.ColumnName;
                        }
                    }

                    if (this.tblExcelColumn != null && this.tblExcelColumn.Rows.Count > CodeUtilities.BasicNumeric.Numeric_0_Value)
                    {
                        try
                        {
                            // The caption is the file name without folder or extension. For a path
                            // whose last slash is at position 5, with total length 16 and an
                            // extension of length 5, Substring starts at 6 and takes 16 - 5 - 5 -
                            // 1 = 5 characters.
                            int index = mPathFile.LastIndexOf(CodeUtilities.BasicString.slash);
                            string display = mPathFile.Substring(index + CodeUtilities.BasicNumeric.Numeric_1_Value, mPathFile.Length - mReportExtension.Length - index - CodeUtilities.BasicNumeric.Numeric_1_Value);
                            frm.SetCaption(display);
                            try
                            {

                                // A true result closes the wait dialog with no message; a false
                                // one also shows the completion message.
                                if (mHr_Time_Work_Import.Import_Excel(this.tblExcelColumn, this.Msgopen, mReport_Import))
                                {
                                    frm.Hide();
                                    frm.Dispose();
                                    this.Cursor = Cursors.Default;
                                }
                                else
                                {
                                    frm.Hide();
                                    frm.Dispose();
                                    this.Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgComplete));
                                }
                            }
                            catch (Exception ex)
                            {
                                frm.Hide();
                                frm.Dispose();
                                this.Cursor = Cursors.Default;
                                // On an import exception the user gets the completion message, the
                                // file caption, the kt7 text and the exception details.
                                string s = this.GARRERIAMain.MsgManager.Localize(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgComplete) + CodeUtilities.BasicFunction.space + display + CodeUtilities.BasicString.kt7 + ex.ToString();
                                GARRERIAMessageBox.ShowInfoMessage(s);
                            }
                        }
                        catch (Exception ex)
                        {
                            frm.Hide();
                            frm.Dispose();
                            this.Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        }

                    }
                    else
                    {
                        // An empty sheet leads to no import, only the no-data message.
                        frm.Hide();
                        frm.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgSheetNonData));
                    }
                }
            }
            catch (Exception ex)
            {
                frm.Hide();
                frm.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Handles an accepted file. A missing file only shows an error and leaves the earlier path
        /// in place. Otherwise it records the path and extension, lists the sheet names when the
        /// extension matches (an empty table for any other extension), loads them into the sheet
        /// combo and selects the first sheet.
        /// </summary>
        private void openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(openFileDialog.FileName))
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgNonImport));
                    return;
                }
                mPathFile = openFileDialog.FileName;
                int k = openFileDialog.FileName.LastIndexOf(CodeUtilities.BasicString.last_index);
                // The extension runs from the last last_index marker to the end; for a name
                // without that marker LastIndexOf gives -1, Substring throws, and the catch passes
                // the error to the exception manager.
                mReportExtension = openFileDialog.FileName.Substring(k, openFileDialog.FileName.Length - k);
                DataTable tblIn = new DataTable();
                if (mReportExtension.Equals(CodeUtilities.BasicFunction.frm_Time_Work_Import_SearchXsx))
                {
                    tblIn = ImportBase.GetExcelSheetNames2007(mPathFile);
                }
                tblIn.TableName = CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgTabelName;
                this.cclSheetExcel.Set(GARRERIAMain, tblIn, CodeUtilities.BasicString.dartaset, CodeUtilities.BasicString.dartaset, ComboComType.NameOnly, CodeUtilities.BasicFunction._is_sheet_autocomplete != 0);
                this.cclSheetExcel.ComboBox.ItemIndex = CodeUtilities.BasicNumeric.Numeric_0_Value;
                sheetindex = CodeUtilities.BasicNumeric.Numeric_0_Value;
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void PrintRecord()
        {
            bool bval = ToolBar.PrintEnable;
        }

        /// <summary>
        /// Loads the chosen employees for the focused department. It requires a nonempty checklist
        /// value and passes mMin_Employid with the raw edit value text to
        /// Load_List_Employee_Import; otherwise it shows a message and returns focus to the
        /// checklist.
        /// </summary>
        private void Button_LoadEmployee_Click(object sender, EventArgs e)
        {
            try
            {
                if (clcEmployee.PopupEdit.EditValue != null && clcEmployee.PopupEdit.EditValue.ToString().Length > CodeUtilities.BasicNumeric.Numeric_0_Value)
                {
                    string employees = clcEmployee.PopupEdit.EditValue.ToString();
                    mHr_Time_Work_Import.Load_List_Employee_Import(this.mMin_Employid, employees);
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgChooseEmployee, CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgChooseEmployee_Vie));
                    clcEmployee.Focus();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fex)
            {
                GARRERIAMessageBox.ShowErrorMessage(fex.ExceptionID + CodeUtilities.BasicFunction.space + fex.Message);
            }
        }

        /// <summary>
        /// Writes day cells from the grid into daily time-work records in two stages. First every
        /// grid row is scanned for days fromDay to toDayValue, and each day that exists in the
        /// row's month, has a nonempty cell and passes Check_Value_Import becomes a staging row of
        /// employee, StrID, date and cell value. Then, day by day in dayStart's month, the matching
        /// staged rows are written into a Hr_Time_Work_V3 loaded for that date and saved.
        /// </summary>
        private void Button_SaveChanged_Click(object sender, EventArgs e)
        {
            try
            {
                // Day range from the two combos; when the combos change, cclDayStart_Change and
                // cclDayEnd_Change keep fromDay no larger than toDayValue.
                int fromDay = Convert.ToInt32(c10Day.ComboBox.EditValue);
                int toDayValue = Convert.ToInt32(c11Day.ComboBox.EditValue);

                // Staging table: one row per accepted cell, holding the work date and employee
                // that the later Find uses as its key.
                DataTable tbl = new DataTable();
                DataColumn cl = new DataColumn(CodeUtilities.BasicField.Employid, System.Type.GetType(CodeUtilities.BasicString.sval));
                cl.DefaultValue = string.Empty;
                tbl.Columns.Add(cl);
                cl = new DataColumn(CodeUtilities.BasicField.StrID, System.Type.GetType(CodeUtilities.BasicString.sval));
                cl.DefaultValue = string.Empty;
                tbl.Columns.Add(cl);
                cl = new DataColumn(CodeUtilities.BasicField.WorkDate, System.Type.GetType(CodeUtilities.BasicString.stype));
                cl.DefaultValue = DateTime.Today;
                tbl.Columns.Add(cl);
                cl = new DataColumn(CodeUtilities.BasicField.RelTime, System.Type.GetType(CodeUtilities.BasicString.sval));
                cl.DefaultValue = string.Empty;
                tbl.Columns.Add(cl);

                IEnumerator em = mHr_Time_Work_Import.DataTable.Rows.GetEnumerator();
                while (em.MoveNext())
                {
                    DataRow r = (DataRow)em.Current;
                    DateTime val = Convert.ToDateTime(r[CodeUtilities.BasicField.DayWork]);
                    // Example: with fromDay 10 and toDayValue 12, a row whose cells 10 and 12 are
                    // filled and 11 is empty, where the day-12 value fails the check, yields one
                    // staging row dated day 10 of the row's month.
                    for (int i = fromDay; i <= toDayValue; i++)
                    {
                        if (i <= DateTime.DaysInMonth(val.Year, val.Month) && !r[CodeUtilities.BasicString.col + i.ToString()].ToString().Equals(string.Empty))
                        {
                            if (mHr_Time_Work_Import.Check_Value_Import(r[CodeUtilities.BasicField.StrID].ToString(), r[CodeUtilities.BasicField.TimeKeep].ToString(), r[CodeUtilities.BasicString.col + i.ToString()]))
                            {
                                // A day number past the end of the row's month, for example 31 in
                                // a 30-day month, is skipped by the check above.
                                DateTime time = new DateTime(val.Year, val.Month, i);
                                DataRow row = tbl.NewRow();
                                row[CodeUtilities.BasicField.Employid] = r[CodeUtilities.BasicField.Employid];
                                row[CodeUtilities.BasicField.StrID] = r[CodeUtilities.BasicField.StrID];
                                row[CodeUtilities.BasicField.WorkDate] = time;
                                row[CodeUtilities.BasicField.RelTime] = r[CodeUtilities.BasicString.col + i.ToString()];

                                row.EndEdit();
                                tbl.Rows.Add(row);


                            }
                        }

                    }
                }
                if (tbl.Rows.Count > CodeUtilities.BasicNumeric.Numeric_0_Value)
                {
                    // Only staged rows dated in dayStart's month can match, since each day's date
                    // is built from dayStart; days past that month's length end the loop.
                    for (int i = fromDay; i <= toDayValue; i = i + CodeUtilities.BasicNumeric.Numeric_1_Value)
                    {
                        if (i > DateTime.DaysInMonth(dayStart.Year, dayStart.Month))
                        {
                            break;
                        }
                        DateTime dt = new DateTime(dayStart.Year, dayStart.Month, i);
                        Hr_Time_Work_V3 timeWork = new Hr_Time_Work_V3(this.GARRERIAMain, false);
                        // A locked day stops the whole save: earlier days were already written by
                        // UpdateData, while this day and later ones are not. For a range 10 to 12
                        // with day 11 locked, day 10 is saved, the message shows, and day 12 is
                        // never reached.
                        if (!timeWork.Check_LockData(dt))
                        {
                            timeWork.LoadDataImport(string.Empty, dt, string.Empty, out val_in);
                            DataView dv = new DataView(tbl);
                            // The date is formatted with the invariant culture so the filter text
                            // does not change with the workstation's regional settings.
                            dv.RowFilter = CodeUtilities.BasicString.kt14 + dt.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + CodeUtilities.BasicString.kt15;
                            for (int j = CodeUtilities.BasicNumeric.Numeric_0_Value; j < dv.Count; j++)
                            {

                                // Finds the target row by its key of work date and employee;
                                // staged rows with no loaded counterpart are skipped.
                                DataRow r = timeWork.DataTable.Rows.Find(new object[] { dv[j][CodeUtilities.BasicField.WorkDate], dv[j][CodeUtilities.BasicField.Employid] });
                                if (r != null)
                                {
                                    // The StrID value names the column of the time-work row that
                                    // receives the cell value.
                                    r[dv[j][CodeUtilities.BasicField.StrID].ToString()] = dv[j][CodeUtilities.BasicField.RelTime];
                                    r.EndEdit();
                                }
                                if (val_in != string.Empty)
                                {
                                    val_in = CodeUtilities.BasicString.kt16 + dv[j][CodeUtilities.BasicField.Employid].ToString() + CodeUtilities.BasicString.day + dv[j][CodeUtilities.BasicField.WorkDate].ToString();
                                }
                                else
                                {
                                    val_in = val_in + val_in + dv[j][CodeUtilities.BasicField.Employid].ToString() + CodeUtilities.BasicString.day + dv[j][CodeUtilities.BasicField.WorkDate].ToString();
                                }
                            }
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(CodeUtilities.BasicFunction.frm_Time_Work_Import_MsgLockData));
                            return;
                        }

                        // Saves this day's records before moving on to the next day.
                        timeWork.UpdateData();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException fex)
            {
                GARRERIAMessageBox.ShowErrorMessage(fex.ExceptionID + CodeUtilities.BasicFunction.space + fex.Message);
            }
        }

        /// <summary>
        /// Keeps the range ordered when the start changes: a start beyond the end drags the end up
        /// to it, so picking start 15 with end 12 makes both 15.
        /// </summary>
        private void cclDayStart_Change(object sender, ComboChangedEventArgs e)
        {
            if (c10Day.ComboBox.EditValue != null)
            {
                if (c11Day.ComboBox.EditValue != null)
                {
                    if (Convert.ToInt32(c11Day.ComboBox.EditValue) < Convert.ToInt32(c10Day.ComboBox.EditValue))
                    {
                        c11Day.ComboBox.EditValue = c10Day.ComboBox.EditValue;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the range ordered when the end changes: an end before the start pulls the start
        /// down to it, so picking end 3 with start 5 makes both 3.
        /// </summary>
        private void cclDayEnd_Change(object sender, ComboChangedEventArgs e)
        {
            if (c11Day.ComboBox.EditValue != null)
            {
                if (c10Day.ComboBox.EditValue != null)
                {
                    if (Convert.ToInt32(c11Day.ComboBox.EditValue) < Convert.ToInt32(c10Day.ComboBox.EditValue))
                    {
                        c10Day.ComboBox.EditValue = c11Day.ComboBox.EditValue;
                    }
                }
            }
        }


        #endregion

        #region 

        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (component != null)
                {
                    component.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, lays them out from the Layout and Designer constants and wires the
        /// handlers: the two day combos to cclDayEnd_Change and cclDayStart_Change, cclDate to
        /// ccl_date_change, cclSheetExcel to cclSheetExcel_Change, and the import, open, save,
        /// load-employee and export buttons to their click handlers. The import controls sit in
        /// grpImport inside groupTop and the note memo in a dock panel at the bottom. The child
        /// indexes put the dock panel first and groupGrid last, and layout stays suspended until
        /// every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_Import));
            this.grpImport = new GARRERIAGroupBox();
            this.c11Day = new GARRERIASingleComboCom();
            this.c10Day = new GARRERIASingleComboCom();
            this.clcEmployee = new GARRERIACheckListCom();
            this.btnImport = new GARRERIAButton();
            this.cclSheetExcel = new GARRERIAComboCom();
            this.btnOpenFile = new GARRERIAButton();
            this.cclDate = new GARRERIASingleComboCom();
            this.btnSave = new GARRERIAButton();
            this.btnLoadEmployee = new GARRERIAButton();
            this.btnExport = new GARRERIAButton();
            this.dockManager = new GARRERIADockPanelControl();
            this.dockPanelNote = new DockPanel();
            this.dockPanelNote_Container = new ControlContainer();
            this.txtNote = new GARRERIAMemoCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpImport)).BeginInit();
            this.grpImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanelNote.SuspendLayout();
            this.dockPanelNote_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new Point(CodeUtilities.Layout.groupGrid_X, CodeUtilities.Layout.groupGrid_Y);
            this.groupGrid.Size = new Size(CodeUtilities.Layout.groupGrid_W, CodeUtilities.Layout.groupGrid_H);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new Point(CodeUtilities.Layout.groupBox_X, CodeUtilities.Layout.groupBox_Y);
            this.groupBox.Size = new Size(CodeUtilities.Layout.groupBox_W, CodeUtilities.Layout.groupBox_H);
            // 
            // split
            // 
            this.split.Size = new Size(CodeUtilities.Layout.split_W, CodeUtilities.Layout.split_H);
            // 
            // groupTop
            // 
            this.groupTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupTop.Controls.Add(this.grpImport);
            this.groupTop.Size = new Size(CodeUtilities.Layout.groupTop_W, CodeUtilities.Layout.groupTop_H);
            // 
            // grpImport
            // 
            this.grpImport.Controls.Add(this.c11Day);
            this.grpImport.Controls.Add(this.c10Day);
            this.grpImport.Controls.Add(this.clcEmployee);
            this.grpImport.Controls.Add(this.btnImport);
            this.grpImport.Controls.Add(this.cclSheetExcel);
            this.grpImport.Controls.Add(this.btnOpenFile);
            this.grpImport.Controls.Add(this.cclDate);
            this.grpImport.Controls.Add(this.btnSave);
            this.grpImport.Controls.Add(this.btnLoadEmployee);
            this.grpImport.Controls.Add(this.btnExport);
            this.grpImport.Dock = DockStyle.Fill;
            this.grpImport.Location = new Point(CodeUtilities.Layout.grpImport_X, CodeUtilities.Layout.grpImport_Y);
            this.grpImport.Name = CodeUtilities.Designer.grpImport_Name;
            this.grpImport.Size = new Size(CodeUtilities.Layout.grpImport_W, CodeUtilities.Layout.grpImport_H);
            this.grpImport.TabIndex = CodeUtilities.Layout.grpImport_Tab;
            this.grpImport.Text = CodeUtilities.Designer.grpImport_Text;
            this.toolTipController.SetTitle(this.grpImport, CodeUtilities.Designer.grpImport_ToolTipTitle);
            this.toolTipController.SetToolTip(this.grpImport, CodeUtilities.Designer.grpImport_ToolTip);
            // 
            // c11Day
            // 
            this.c11Day.BackColor = Color.Transparent;
            this.c11Day.HelpText = "";
            this.c11Day.LabelLength = CodeUtilities.Layout.c11Day_Label;
            this.c11Day.LabelText = CodeUtilities.Designer.c11Day_Text;
            this.c11Day.Location = new Point(CodeUtilities.Layout.c11Day_X, CodeUtilities.Layout.c11Day_Y);
            this.c11Day.Name = CodeUtilities.Designer.c11Day_Name;
            this.c11Day.Size = new Size(CodeUtilities.Layout.c11Day_W, CodeUtilities.Layout.c11Day_H);
            this.c11Day.TabIndex = CodeUtilities.Layout.c11Day_Tab;
            this.c11Day.Text = CodeUtilities.Designer.c11Day_Text;
            this.c11Day.ComboChange += new ComboChangedEventHandler(this.cclDayEnd_Change);
            // 
            // c10Day
            // 
            this.c10Day.BackColor = Color.Transparent;
            this.c10Day.HelpText = "";
            this.c10Day.LabelLength = CodeUtilities.Layout.c10Day_Label;
            this.c10Day.LabelText = CodeUtilities.Designer.c10Day_Text;
            this.c10Day.Location = new Point(CodeUtilities.Layout.c10Day_X, CodeUtilities.Layout.c10Day_Y);
            this.c10Day.Name = CodeUtilities.Designer.c10Day_Name;
            this.c10Day.Size = new Size(CodeUtilities.Layout.c10Day_W, CodeUtilities.Layout.c10Day_H);
            this.c10Day.TabIndex = CodeUtilities.Layout.c10Day_Tab;
            this.c10Day.Text = CodeUtilities.Designer.c10Day_Text;
            this.c10Day.ComboChange += new ComboChangedEventHandler(this.cclDayStart_Change);
            // 
            // clcEmployee
            // 
            this.clcEmployee.LabelText = CodeUtilities.Designer.clcEmployee_Text;
            this.clcEmployee.Location = new Point(CodeUtilities.Layout.clcEmployee_X, CodeUtilities.Layout.clcEmployee_Y);
            this.clcEmployee.Name = CodeUtilities.Designer.clcEmployee_Name;
            this.clcEmployee.Size = new Size(CodeUtilities.Layout.clcEmployee_W, CodeUtilities.Layout.clcEmployee_H);
            this.clcEmployee.TabIndex = CodeUtilities.Layout.clcEmployee_Tab;
            this.clcEmployee.Text = CodeUtilities.Designer.clcEmployee_Text;
            // 
            // btnImport
            // 
            this.btnImport.HelpText = "";
            this.btnImport.Image = ((Image)(resources.GetObject(CodeUtilities.Designer.btnImport_Image)));
            this.btnImport.Location = new Point(CodeUtilities.Layout.btnImport_X, CodeUtilities.Layout.btnImport_Y);
            this.btnImport.Name = CodeUtilities.Designer.btnImport_Name;
            this.btnImport.Size = new Size(CodeUtilities.Layout.btnImport_W, CodeUtilities.Layout.btnImport_H);
            this.btnImport.TabIndex = CodeUtilities.Layout.btnImport_Tab;
            this.btnImport.Text = CodeUtilities.Designer.btnImport_Text;
            this.btnImport.Click += new System.EventHandler(this.Button_IMPORT_Click);
            // 
            // cclSheetExcel
            // 
            this.cclSheetExcel.BackColor = Color.Transparent;
            this.cclSheetExcel.DisableBackColor = Color.WhiteSmoke;
            this.cclSheetExcel.HelpText = "";
            this.cclSheetExcel.IsChanged = false;
            this.cclSheetExcel.LabelText = CodeUtilities.Designer.cclSheetExcel_Text;
            this.cclSheetExcel.Location = new Point(CodeUtilities.Layout.cclSheetExcel_X, CodeUtilities.Layout.cclSheetExcel_Y);
            this.cclSheetExcel.Name = CodeUtilities.Designer.cclSheetExcel_Name;
            this.cclSheetExcel.Size = new Size(CodeUtilities.Layout.cclSheetExcel_W, CodeUtilities.Layout.cclSheetExcel_H);
            this.cclSheetExcel.TabIndex = CodeUtilities.Layout.cclSheetExcel_Tab;
            this.cclSheetExcel.Text = CodeUtilities.Designer.cclSheetExcel_Text;
            this.cclSheetExcel.ComboChange += new System.EventHandler(this.cclSheetExcel_Change);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.HelpText = "";
            this.btnOpenFile.Image = ((Image)(resources.GetObject(CodeUtilities.Designer.btnOpenFile_Image)));
            this.btnOpenFile.Location = new Point(CodeUtilities.Layout.btnOpenFile_X, CodeUtilities.Layout.btnOpenFile_Y);
            this.btnOpenFile.Name = CodeUtilities.Designer.btnOpenFile_Name;
            this.btnOpenFile.Size = new Size(CodeUtilities.Layout.btnOpenFile_W, CodeUtilities.Layout.btnOpenFile_H);
            this.btnOpenFile.TabIndex = CodeUtilities.Layout.btnOpenFile_Tab;
            this.btnOpenFile.Text = CodeUtilities.Designer.btnOpenFile_Text;
            this.btnOpenFile.Click += new System.EventHandler(this.Button_Open_File_Click);
            // 
            // cclDate
            // 
            this.cclDate.BackColor = Color.Transparent;
            this.cclDate.Font = new Font(CodeUtilities.BasicString.FontName, CodeUtilities.Layout.cclDate_FontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(CodeUtilities.Layout.cclDate_FontCharSet)));
            this.cclDate.HelpText = "";
            this.cclDate.LabelLength = CodeUtilities.Layout.cclDate_Label;
            this.cclDate.LabelText = CodeUtilities.Designer.cclDate_Text;
            this.cclDate.Location = new Point(CodeUtilities.Layout.cclDate_X, CodeUtilities.Layout.cclDate_Y);
            this.cclDate.Name = CodeUtilities.Designer.cclDate_Name;
            this.cclDate.Size = new Size(CodeUtilities.Layout.cclDate_W, CodeUtilities.Layout.cclDate_H);
            this.cclDate.TabIndex = CodeUtilities.Layout.cclDate_Tab;
            this.cclDate.Text = CodeUtilities.Designer.cclDate_Text;
            this.cclDate.ComboChange += new ComboChangedEventHandler(this.ccl_date_change);
            // 
            // btnSave
            // 
            this.btnSave.HelpText = "";
            this.btnSave.Image = ((Image)(resources.GetObject(CodeUtilities.Designer.btnSave_Image)));
            this.btnSave.Location = new Point(CodeUtilities.Layout.btnSave_X, CodeUtilities.Layout.btnSave_Y);
            this.btnSave.Name = CodeUtilities.Designer.btnSave_Name;
            this.btnSave.Size = new Size(CodeUtilities.Layout.btnSave_W, CodeUtilities.Layout.btnSave_H);
            this.btnSave.TabIndex = CodeUtilities.Layout.btnSave_Tab;
            this.btnSave.Text = CodeUtilities.Designer.btnSave_Text;
            this.btnSave.ToolTip = CodeUtilities.Designer.btnSave_ToolTip;
            this.btnSave.Click += new System.EventHandler(this.Button_SaveChanged_Click);
            // 
            // btnLoadEmployee
            // 
            this.btnLoadEmployee.HelpText = "";
            this.btnLoadEmployee.Image = ((Image)(resources.GetObject(CodeUtilities.Designer.btnLoadEmployee_Image)));
            this.btnLoadEmployee.Location = new Point(CodeUtilities.Layout.btnLoadEmployee_X, CodeUtilities.Layout.btnLoadEmployee_Y);
            this.btnLoadEmployee.Name = CodeUtilities.Designer.btnLoadEmployee_Name;
            this.btnLoadEmployee.Size = new Size(CodeUtilities.Layout.btnLoadEmployee_W, CodeUtilities.Layout.btnLoadEmployee_H);
            this.btnLoadEmployee.TabIndex = CodeUtilities.Layout.btnLoadEmployee_Tab;
            this.btnLoadEmployee.Text = CodeUtilities.Designer.btnLoadEmployee_Text;
            this.btnLoadEmployee.Click += new System.EventHandler(this.Button_LoadEmployee_Click);
            // 
            // btnExport
            // 
            this.btnExport.HelpText = "";
            this.btnExport.Image = ((Image)(resources.GetObject(CodeUtilities.Designer.btnExport_Image)));
            this.btnExport.Location = new Point(CodeUtilities.Layout.btnExport_X, CodeUtilities.Layout.btnExport_Y);
            this.btnExport.Name = CodeUtilities.Designer.btnExport_Name;
            this.btnExport.Size = new Size(CodeUtilities.Layout.btnExport_W, CodeUtilities.Layout.btnExport_H);
            this.btnExport.TabIndex = CodeUtilities.Layout.btnExport_Tab;
            this.btnExport.Text = CodeUtilities.Designer.btnExport_Text;
            this.btnExport.Click += new System.EventHandler(this.Button_Export_Click);
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DockPanel[] {
            this.dockPanelNote});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            CodeUtilities.Designer.dockManager_TopZIndex1,
            CodeUtilities.Designer.dockManager_TopZIndex2,
            CodeUtilities.Designer.dockManager_TopZIndex3,
            CodeUtilities.Designer.dockManager_TopZIndex4,
            CodeUtilities.Designer.dockManager_TopZIndex5});
            // 
            // dockPanelNote
            // 
            this.dockPanelNote.Controls.Add(this.dockPanelNote_Container);
            this.dockPanelNote.Dock = DockingStyle.Bottom;
            this.dockPanelNote.FloatSize = new Size(CodeUtilities.Layout.dockPanelNote_FloatW, CodeUtilities.Layout.dockPanelNote_FloatH);
            this.dockPanelNote.FloatVertical = true;
            this.dockPanelNote.ID = new System.Guid(CodeUtilities.Designer.dockPanelNote_ID);
            this.dockPanelNote.Location = new Point(CodeUtilities.Layout.dockPanelNote_X, CodeUtilities.Layout.dockPanelNote_Y);
            this.dockPanelNote.Name = CodeUtilities.Designer.dockPanelNote_Name;
            this.dockPanelNote.OriginalSize = new Size(CodeUtilities.Layout.dockPanelNote_OriginalW, CodeUtilities.Layout.dockPanelNote_OriginalH);
            this.dockPanelNote.RightToLeft = RightToLeft.No;
            this.dockPanelNote.Size = new Size(CodeUtilities.Layout.dockPanelNote_W, CodeUtilities.Layout.dockPanelNote_H);
            this.dockPanelNote.Text = CodeUtilities.Designer.dockPanelNote_Text;
            // 
            // dockPanelNote_Container
            // 
            this.dockPanelNote_Container.Controls.Add(this.txtNote);
            this.dockPanelNote_Container.Location = new Point(CodeUtilities.Layout.dockPanelNote_Container_X, CodeUtilities.Layout.dockPanelNote_Container_Y);
            this.dockPanelNote_Container.Name = CodeUtilities.Designer.dockPanelNote_Container_Name;
            this.dockPanelNote_Container.Size = new Size(CodeUtilities.Layout.dockPanelNote_Container_W, CodeUtilities.Layout.dockPanelNote_Container_H);
            this.dockPanelNote_Container.TabIndex = CodeUtilities.Layout.dockPanelNote_Container_Tab;
            // 
            // txtNote
            // 
            this.txtNote.CharacterCasing = CharacterCasing.Normal;
            this.txtNote.Dock = DockStyle.Fill;
            this.txtNote.HelpText = "";
            this.txtNote.IsEnterBreakLine = true;
            this.txtNote.LabelLength = CodeUtilities.Layout.txtNote_Label;
            this.txtNote.LabelText = "";
            this.txtNote.Location = new Point(CodeUtilities.Layout.txtNote_X, CodeUtilities.Layout.txtNote_Y);
            this.txtNote.Name = CodeUtilities.Designer.txtNote_Name;
            this.txtNote.Size = new Size(CodeUtilities.Layout.txtNote_W, CodeUtilities.Layout.txtNote_H);
            this.txtNote.TabIndex = CodeUtilities.Layout.txtNote_Tab;
            // 
            // FrmHr_Time_Work_Import
            // 
            this.AutoScaleDimensions = new SizeF(CodeUtilities.Layout.Form_ScaleW, CodeUtilities.Layout.Form_ScaleH);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(CodeUtilities.Layout.Form_W, CodeUtilities.Layout.Form_H);
            this.Controls.Add(this.dockPanelNote);
            this.Name = CodeUtilities.Designer.Form_Name;
            this.Text = CodeUtilities.Designer.Form_Name;
            this.Controls.SetChildIndex(this.dockPanelNote, CodeUtilities.BasicNumeric.Numeric_0_Value);
            this.Controls.SetChildIndex(this.groupTop, CodeUtilities.BasicNumeric.Numeric_1_Value);
            this.Controls.SetChildIndex(this.groupBox, CodeUtilities.BasicNumeric.Numeric_2_Value);
            this.Controls.SetChildIndex(this.groupGrid, CodeUtilities.BasicNumeric.Numeric_3_Value);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpImport)).EndInit();
            this.grpImport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanelNote.ResumeLayout(false);
            this.dockPanelNote_Container.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
