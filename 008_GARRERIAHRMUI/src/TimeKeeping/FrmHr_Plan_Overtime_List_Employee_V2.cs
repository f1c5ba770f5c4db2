/*
 * Shows a grid of employees' overtime rows for a date range, lets the user load rows by employee
 * or by day, edit plan and real times in place, and hands the resulting table to the caller on
 * close. The parameterised constructor stores the dates and creates the
 * Hr_Plan_Overtime_List_Employee_V2 data object, then binds the grid and the employee group tree
 * to that object's DataSet before setting up the employee picker and the period combo. btnOK_Click
 * pulls rows into the data object. GridValidatingCell writes each validated cell back and, for the
 * plan and real time columns, has the data object recalculate the row. Click_Mnu fills or copies
 * hour values over the selected rows, and each edit marks the row through its IS_EDIT column with
 * 0, 2 or 3, which grid_RowCellStyle reads to colour the cell.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Classes;
using DevExpress.Utils;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmHr_Plan_Overtime_List_Employee_V2 : FrmDataList
    {
        #region "declarations"
        /// <summary>
        /// Creation date that LoadData copies into mData.Day_Create. It stays today's date when the
        /// parameterless constructor is used.
        /// </summary>
        DateTime mDay_Create = DateTime.Today;
        /// <summary>
        /// Start of the working date range, set from date_start. LoadData sends it to
        /// mData.Day_Start, btnOK_Click uses it as the inclusive lower bound in by-day mode, and
        /// loads by employee start from it.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End of the working date range, set from date_end. LoadData sends it to mData.Day_End,
        /// btnOK_Click uses it as the inclusive upper bound in by-day mode, and loads by employee
        /// end at it.
        /// </summary>
        DateTime reportPeriodDate = DateTime.Today;

        /// <summary>
        /// Tổ chức đang đăng nhập
        /// </summary>

        public string mOrganization_ID = string.Empty;
        List<FieldInfo> myListFieldInfos_EmployeeGrid;
        DataSet mData_ListEmployee;
        private DataTable mtable;

        public DataTable tblList_Employee;
        /// <summary>
        /// Set by btnClose_Click to mData.DataTable when the user confirms and at least one row is
        /// loaded.
        /// </summary>
        public DataTable tblEmployee;

        /// <summary>
        /// Same object as the inherited DataObject, kept with its concrete type so the date
        /// properties, Calculate_Overtime and the Load_Employee methods can be reached without a
        /// cast. It is null until the first LoadData call.
        /// </summary>
        private Hr_Plan_Overtime_List_Employee_V2 mData;

        private bool mIs_Out_Late;

        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnClose;
        private GARRERIADateCom palDateDay;
        private GARRERIANameIDCom palNameIDEmployee;
        private GARRERIAButton btnOK;
        private GARRERIASingleComboCom palSingleCom_ReportPeriod;
        private GARRERIAButton btnOKCheck;
        private GARRERIACheckCom chkCheck;
        private ContextMenuStrip menuContextMenu;
        private ToolStripMenuItem mnuSetValue;
        private ToolStripMenuItem mnuCopyHourCount;
        private ToolStripMenuItem mnuCopyHourCountModel;

        #endregion

        #region "constructors"
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public FrmHr_Plan_Overtime_List_Employee_V2() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Khởi tạo có tham số nạp dữ liệu
        /// </summary>
        /// <param name="ftsmain">Dối tượng chứa dữ liệu tham số của ứng dụng</param>
        /// <param name="date_create">Ngày Lập</param>
        /// <param name="date_start">Ngày bắt đầu</param>
        /// <param name="date_end">Ngày kết thúc</param>
        /// <param name="Is_Out_Late">Cho phép vào trễ hoặc về sớm trong giờ hành chính không</param>
        public FrmHr_Plan_Overtime_List_Employee_V2(GARRERIAMain ftsmain, DateTime date_create, DateTime date_start, DateTime date_end, bool Is_Out_Late)
            : base(ftsmain, CIDbConstants.TABLE_HR_DIC_EMPLOYEE_GRID, false)
        {
            // The dates are stored before LoadData and LoadMonthReportPeriod run. LoadData copies
            // them into mData whenever it is called on an existing data object.
            mDay_Create = date_create;
            reportOptionTwo = date_start;
            reportPeriodDate = date_end;
            mIs_Out_Late = Is_Out_Late;
            // Grid rows and tree nodes are linked through the employee grid id: a node takes its
            // parent from the GROUP_ID field. These ids are set before the bind calls that follow.
            this.RelTreeListIdField = CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_ID;
            this.RelGridIdField = CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_ID;
            this.ParentRelGridIdField = CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_GROUP_ID;
            InitializeComponent();
            // LoadData has to come first because it creates mData and DataObject, which BindGrid,
            // BindTreeList and SetControls all read. On this first call it only creates the object
            // and does not push the dates into it.
            LoadData();
            BindGrid();
            ShowTreeList = true;
            BindTreeList();
            ConfigGrid();
            LoadLayout();
            ConfigTreeList();
            // Focuses the first tree node, so the employee tree must contain at least one node or
            // the Nodes[0] access fails.
            treeList.SetFocusedNode(treeList.Nodes[0]);
            // Editing is switched on for the whole view. LayoutGrid then turns it off for single
            // columns, so those locks decide which cells can change.
            grid.ViewGrid.OptionsBehavior.Editable = true;
            // Rows come only from the load buttons and are edited inline, so the base list's new,
            // edit, edit-list, delete and choose buttons are hidden.
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            // SetControls reads mData, so it has to follow LoadData.
            SetControls();
            // Picks the report period whose end month matches date_end's month. SetControls has
            // already disabled this combo, so the choice is for display.
            LoadMonthReportPeriod(date_start, date_end);
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// ham su dung doi tuong nao cua bang nao
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The first call only creates the data object and stores it both as DataObject
                // and, typed, as mData. Later calls copy the three date fields into it and reload,
                // so date changes take effect only from the second call onward.
                if (this.mData == null)
                {
                    this.DataObject = new Hr_Plan_Overtime_List_Employee_V2(this.GARRERIAMain, false);
                    this.mData = (Hr_Plan_Overtime_List_Employee_V2)this.DataObject;
                }
                else
                {
                    this.mData.Day_Create = this.mDay_Create;
                    this.mData.Day_Start = this.reportOptionTwo;
                    this.mData.Day_End = this.reportPeriodDate;
                    // The reload uses the three dates copied just above.
                    this.mData.LoadData();

                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.mData.error.ErrorForCommon(CLanguage.LanguageCommon.MethodIsSubmitCommon, ex.ToString()));
            }
        }

        /// <summary>
        /// Nạp dữ liệu cho cây thư mục
        /// </summary>
        public override void BindTreeList()
        {
            // Any error here is caught and dropped without a message, which leaves the tree
            // unbound.
            try
            {
                // Builds the tree from the employee dictionary table, nesting each row under the
                // row whose GRID_ID equals its GROUP_ID. The three text columns set below are id,
                // parent id and title.
                this.treeList.CreateTreeList(this.DataObject.DataSet.Tables[CIDbConstants.TABLE_HR_DIC_EMPLOYEE], CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_ID, CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_GROUP_ID);
                this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_ID), true);
                this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_GROUP_ID), true);
                this.treeList.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_TITLE), true);
                this.treeList.BindData();
            }
            catch { }
        }

        /// <summary>
        /// Nạp dữ liệu cho lưới
        /// </summary>
        public override void BindGrid()
        {
            try
            {
                // Passed as the second argument of SetNumberColumn for the HOUR_COUNT_21 to
                // HOUR_COUNT_70 columns, where the other number columns pass 2.
                int myWidthCustomColumn = 200;
                // Binds the grid to the data object's own table. Every column call below reads its
                // FieldInfo from the same object.
                this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);
                //
                grid.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_AUTO_ID), true, false);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_ID), false, true);
                // The sex and overtime type lists are built from GARRERIAMain rather than read
                // from tables of this DataSet.
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_SEX), Hr_Employee_Sex.GetEmployeeSexList(this.GARRERIAMain));
                grid.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_TITLE_NAME), true, true);
                //
                grid.SetDateColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_DAY), "", "");
                grid.SetDateColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_DAY_RQ), "", "");
                //
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_SHIFT_ID), this.DataObject.DataSet.Tables[CIDbConstants.TABLE_HR_DIC_EMPLOYEE_WORKGROUP], CIDbConstants.ALIAS_HR_DIC_EMPLOYEE_WORKGROUP_NAME, CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_SHIFT_ID, ComboComType.NameOnly, false);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_ID), this.DataObject.DataSet.Tables[CIDbConstants.TABLE_HR_DIC_EMPLOYEE], CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_TITLE, CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_ID, ComboComType.NameOnly, false);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_GROUP_ID), false, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_SALARY_MONTH_ID), this.DataObject.DataSet.Tables[CIDbConstants.TABLE_TK_DIC_MONTH_REPORT], CIDbConstants.FIELD_TK_DIC_MONTH_REPORT_TITLE_NAME, CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_SALARY_MONTH_ID, ComboComType.NameOnly, false);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_TK_DIC_MONTH_REPORT_TITLE_NAME), false, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_OVER_TYPE_ID), Hr_Overtime_Type.GetResultOvertimeType(this.GARRERIAMain));
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_OVER_SHIFT_ID), this.DataObject.DataSet.Tables[CIDbConstants.TABLE_HR_DIC_EMPLOYEE_OVER_SHIFT], CIDbConstants.FIELD_HR_DIC_EMPLOYEE_OVER_SHIFT_TITLE_NAME, CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_OVER_SHIFT_ID, ComboComType.NameOnly, false);
                //
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_PLAN), CIDbConstants.DATETIME_FORMAT);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_PLAN), CIDbConstants.DATETIME_FORMAT);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT), 2);
                grid.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_MEMO), true, true);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_REAL), CIDbConstants.DATETIME_FORMAT);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_REAL), CIDbConstants.DATETIME_FORMAT);
                grid.SetDateColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_DATE_REAL), "", "");
                grid.SetTextColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_MEMO_REAL), true, true);
                grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT));
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_MODEL), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_10), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_15), 2);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_PLAN_DREAM), CIDbConstants.TIME_FORMAT);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_20), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_21), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_25), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_27), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_30), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_31), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_35), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_37), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_40), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_45), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_47), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_50), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_51), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_55), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_60), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_65), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_70), myWidthCustomColumn);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_75), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_80), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_85), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_90), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_HOUR_COUNT), 2);
                // Several _DREAM start and end fields are bound as number columns with 2, not as
                // date columns. LayoutGrid locks all of them against editing.
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_PLAN_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_PLAN_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_REAL_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_REAL_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_TO_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_TO_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_TO_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_RQ_DREAM), 2);
                grid.SetNumberColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_RQ_DREAM), 2);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_TO), CIDbConstants.DATETIME_FORMAT);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_TO), CIDbConstants.DATETIME_FORMAT);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_RQ), CIDbConstants.DATETIME_FORMAT);
                grid.SetDateTimeColumn(this.DataObject.GetFieldInfo(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_RQ), CIDbConstants.DATETIME_FORMAT);

                grid.BindData();
                // The handlers are attached with +=, so a second BindGrid call would attach them
                // again and run the styling and validation twice per event.
                this.grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(grid_RowCellStyle);
                this.grid.ViewGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(ViewGrid_ValidatingEditor);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }
        /// <summary>
        /// Runs the base layout, then relabels the context menu, turns on multi-row selection for
        /// the menu actions and locks key and computed columns against editing.
        /// </summary>
        protected override void LayoutGrid()
        {
            // The context menu is attached before base.LayoutGrid runs.
            this.grid.ContextMenuStrip = this.menuContextMenu;
            base.LayoutGrid();
            // The taller header row leaves room for the wrapped header text set in
            // GridColumnHeaderCustomDraw.
            this.grid.ViewGrid.ColumnPanelRowHeight = 35;

            // The menu texts are rebuilt from the current column captions. For example, with
            // caption A on HOUR_COUNT and caption B on HOUR_COUNT_REAL_DREAM, the copy item reads
            // " (1, 2,A & 3,B".
            string mFindText4 = " (1, 2," + this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT].Caption + " & 3," + this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM].Caption;
            string mFindText5 = " (1, 2," + this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_MODEL].Caption + " & 3," + this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM].Caption;
            this.mnuCopyHourCount.Text = mFindText4;
            this.mnuCopyHourCountModel.Text = mFindText5;
            // Click_Mnu relies on multi-select, since GetSelectedRows returns every highlighted
            // row to fill or copy.
            this.grid.ViewGrid.OptionsSelection.MultiSelect = true;
            // Columns locked here also block the set-value menu item, which refuses to write into
            // any column whose AllowEdit is false.
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_AUTO_ID].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_ID].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_DATE_REAL].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_PLAN_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_MODEL].OptionsColumn.AllowEdit = false;
            //
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_ID].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_DIC_EMPLOYEE_GRID_GROUP_ID].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT].OptionsColumn.AllowEdit = false;
            // IS_EDIT, the row marker written by GridValidatingCell and Click_Mnu, is moved to the
            // first visible position and cannot be edited directly in its cell.
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT].VisibleIndex = 0;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_75].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_80].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_85].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_90].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_HOUR_COUNT].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_PLAN_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_PLAN_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_REAL_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_REAL_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_TO_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_TO_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_TO_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_RQ_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_RQ_DREAM].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_TO].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_TO].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_RQ].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_RQ].OptionsColumn.AllowEdit = false;
        }


        #endregion


        #region Load LayOut
        /// <summary>
        /// Nạp danh sách kỳ báo cáo theo tháng
        /// </summary>
        /// <param name="frm_date">Từ ngày</param>
        /// <param name="to_date">Đến ngày</param>
        private void LoadMonthReportPeriod(DateTime frm_date, DateTime to_date)
        {
            // The combo items are later cast back to ReportPeriod, so the list must hold only
            // ReportPeriod objects.
            System.Collections.ArrayList report = ReportPeriod.LoadReportPeriodByMonth(this.GARRERIAMain);
            this.palSingleCom_ReportPeriod.Set(report);
            // Starts on the first period, so one stays selected when no month matches below.
            this.palSingleCom_ReportPeriod.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < this.palSingleCom_ReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                // Only months are compared, not years. With to_date in March, the first period
                // whose DayEnd falls in any March is chosen, and the loop stops there.
                if (((ReportPeriod)this.palSingleCom_ReportPeriod.ComboBox.Properties.Items[i]).DayEnd.Month == to_date.Month)
                {
                    this.palSingleCom_ReportPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Báo cáo trong kỳ đã được chọn
        /// </summary>
        /// <param name="sender">Đối tượng</param>
        /// <param name="e">Sự kiện</param>
        private void palDateReportPeriod_Changed(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Replaces the working range with the selected period's DayStart and DayEnd.
                // btnOK_Click and the next LoadData read these fields.
                ReportPeriod item_report = (ReportPeriod)this.palSingleCom_ReportPeriod.ComboBox.SelectedItem;
                this.reportOptionTwo = item_report.DayStart;
                this.reportPeriodDate = item_report.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region "Event"

        /// <summary>
        /// Ham xảy ra sau khi nạp lưới xong, ham nay de het
        /// </summary>
        /// <param name="e">du lieu</param>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // Headers with no column behind them are left untouched.
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;

                    //Tô màu tên cột theo màu sắc quy ước
                    if (e.Column.FieldName.Equals(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_TO))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else
                        if (e.Column.FieldName.Equals(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_RQ))
                        {
                            e.Appearance.ForeColor = Color.Blue;
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        }
                        else
                            if (e.Column.FieldName.Equals(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM))
                            {
                                e.Appearance.ForeColor = Color.Green;
                                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                            }
                            else
                                if (e.Column.FieldName.Equals(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_MODEL))
                                {
                                    e.Appearance.ForeColor = Color.Red;
                                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                                }
                                else
                                    if (e.Column.FieldName.Equals(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_10))
                                    {
                                        e.Appearance.ForeColor = Color.Red;
                                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                                    }
                }

            }
            catch
            {
            }


        }

        /// <summary>
        /// Forwards the grid's editor validation to GridValidatingCell, with sender as the GridView
        /// that raised it.
        /// </summary>
        private void ViewGrid_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                GridValidatingCell((GridView)sender, e);
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Ghi giá trị ô đang sửa trên lưới và tính lại giờ tăng ca của dòng
        /// </summary>
        /// <param name="gridview">lưới phát sinh sự kiện</param>
        /// <param name="e">tham số của sự kiện</param>
        public void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // The active editor is captured first because e.Value is later reset from this
                // editor's EditValue after recalculation.
                DevExpress.XtraEditors.BaseEdit txt = gridview.ActiveEditor;
                if (gridview.FocusedColumn != null)
                {
                    // Negative row handles have no DataRow behind them, so nothing is written for
                    // them.
                    if (gridview.FocusedRowHandle >= 0)//neu gia tri trong row nao
                    {
                        DevExpress.XtraGrid.Columns.GridColumn mGidColumn = gridview.FocusedColumn;
                        int mvalue = gridview.FocusedRowHandle;
                        ((GARRERIADataGrid)gridview.GridControl).SetValue(mvalue, mGidColumn.FieldName, e.Value);
                        // Ends the pending edit in both the binding manager and the data object,
                        // so the DataRow holds the new value when the Calculate methods read it.
                        this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                        this.DataObject.EndEdit();
                        // The field name is upper-cased before matching, so a case can only match
                        // when its constant is upper case.
                        switch (mGidColumn.FieldName.ToUpper())
                        {
                            // A change to real start or real end recalculates the row through
                            // Calculate_Overtime and sets IS_EDIT to 3.
                            case CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_REAL:
                                {
                                    this.mData.Calculate_Overtime(this.Grid.ViewGrid.GetDataRow(mvalue));
                                    e.Value = txt.EditValue;
                                    this.Grid.ViewGrid.GetFocusedDataRow()[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 3;
                                    break;
                                }
                            case CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_REAL:
                                {
                                    this.mData.Calculate_Overtime(this.Grid.ViewGrid.GetDataRow(mvalue));
                                    e.Value = txt.EditValue;
                                    this.Grid.ViewGrid.GetFocusedDataRow()[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 3;
                                    break;
                                }
                            // A change to plan start or plan end calls Calculate_Overtime_RQ and
                            // resets IS_EDIT to 0.
                            case CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_END_PLAN:
                                {
                                    this.mData.Calculate_Overtime_RQ(this.Grid.ViewGrid.GetDataRow(mvalue));
                                    e.Value = txt.EditValue;
                                    this.Grid.ViewGrid.GetFocusedDataRow()[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 0;
                                    break;
                                }
                            case CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_START_PLAN:
                                {
                                    // A cleared plan start skips the recalculation and leaves
                                    // IS_EDIT as it was.
                                    if (e.Value == null)
                                        break;
                                    this.mData.Calculate_Overtime_RQ(this.Grid.ViewGrid.GetDataRow(mvalue));
                                    e.Value = txt.EditValue;
                                    this.Grid.ViewGrid.GetFocusedDataRow()[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 0;
                                    break;
                                }
                            case CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM:
                                {
                                    // A typed real hour count triggers no recalculation and only
                                    // sets the flag. A DBNull prints as an empty string, so
                                    // IS_EDIT becomes 0 for an empty cell and 3 otherwise.
                                    if (grid.ViewGrid.GetFocusedDataRow()[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM].ToString().Equals(""))
                                    {
                                        this.Grid.ViewGrid.GetFocusedDataRow()[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 0;
                                    }
                                    else
                                    {
                                        this.Grid.ViewGrid.GetFocusedDataRow()[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 3;
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Styles only the IS_EDIT cell of data rows. Every other cell keeps the default look.
        /// </summary>
        private void grid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {

            try
            {
                if (e.RowHandle >= 0)//neu gia tri trong row nao
                {
                    if (e.Column.FieldName.Equals(CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT))
                    {
                        // Convert.ToBoolean turns any non-zero number into true, so rows marked 2
                        // or 3 are coloured and rows marked 0 are not.
                        if (Convert.ToBoolean(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)) == true)
                        {
                            e.Appearance.BackColor = Functions.String2Color("7, 251, 251");
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region "Control Form"

        /// <summary>
        /// Thiết lập thông tin điều khiển các control
        /// </summary>
        public void SetControls()
        {
            try
            {
                string mOrganiztionFilter = string.Empty;

                // With several organizations, the employee picker is limited by the data object's
                // organization filter. Otherwise the filter "1=1" matches every row.
                if (this.GARRERIAMain.IsMultiOrganization)
                {
                    mOrganiztionFilter = this.mData.mOrganizationFilter;
                }
                else
                {
                    mOrganiztionFilter = "1=1";
                }
                // The box starts unchecked, so the load buttons work in by-employee mode until the
                // by-day box is ticked.
                this.chkCheck.CheckBox.Checked = false;
                // The period combo is disabled, so no other period can be picked from it here.
                this.palSingleCom_ReportPeriod.ComboBox.Enabled = false;
                // The picker draws employees from TABLE_HR_EMPLOYEE_LIST in mData's DataSet, using
                // the filter chosen above.
                this.palNameIDEmployee.Set(this.GARRERIAMain, this.mData.DataSet, CIDbConstants.TABLE_HR_EMPLOYEE_LIST, ListType.GRID, mOrganiztionFilter, true);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

        #region "event call function all "
        /// <summary>
        /// Ham lay thong tin chinh sua trên tung dòng tren luoi
        /// </summary>
        /// <param name="isnew">the</param>
        /// <param name="id">hien thi dong ke tiep</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Does nothing, because rows are edited inline in the grid rather than in a detail
            // form.
            return;
        }
        /// <summary>
        /// ham tam thoi khong su dung
        /// </summary>
        /// <param name="isnew"></param>
        /// <param name="groupid"></param>
        /// <param name="id"></param>
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
            // Does nothing, as in the other overload.
            return;
        }

        /// <summary>
        /// lay thong tin cua editlist
        /// </summary>
        /// <param name="tablename">bang hien tai</param>
        /// <returns>return ve edit</returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // No edit-list form is offered for any table.
            return null;
        }

        /// <summary>
        /// lay thong tin cua list
        /// </summary>
        /// <param name="tablename">bang hien tai</param>
        /// <returns>return ve list</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // List forms are resolved from the table name by the shared type lookup.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// gọi Edit 1 dòng
        /// </summary>
        /// <param name="tablename">tablename truyen vao</param>
        /// <returns>Trả về Edit của table đó</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Edit-detail forms are resolved from the table name by the HRM type lookup.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// ham khi click vao it một nut thoat
        /// </summary>
        /// <param name="e">tham số truyen vao</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion

        #region " auto gen code 4 "
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // btnOK and btnOKCheck share this handler and differ only by Tag. For example, Tag "1"
            // gives ToInt32 1 and then ToBoolean true, while Tag "0" gives false; the result is
            // passed to the load methods as their first argument.
            bool chkIsCheckEmployee = Convert.ToBoolean(Convert.ToInt32((sender as Control).Tag));

            // By-day mode needs a picked date that lies inside the working range.
            if (chkCheck.CheckBox.Checked)
            {
                if (palDateDay.DateTime.EditValue != null)
                {
                    if (!string.IsNullOrEmpty(palDateDay.DateTime.EditValue.ToString()))
                    {
                        try
                        {
                            // Both bounds are inclusive. With a range of 1 to 31 March, 31 March
                            // passes, while 1 April falls through to the range error below.
                            if (Convert.ToDateTime(palDateDay.DateTime.EditValue) >= this.reportOptionTwo)
                            {
                                if (Convert.ToDateTime(palDateDay.DateTime.EditValue) <= this.reportPeriodDate)
                                {
                                    // If an employee is also chosen, only that employee is loaded,
                                    // with the chosen day passed as both start and end. With no
                                    // employee chosen, Load_Employee_By_Day runs for that day.
                                    if (this.palNameIDEmployee.txtID.EditValue != null)
                                    {
                                        if (!string.IsNullOrEmpty(this.palNameIDEmployee.txtID.EditValue.ToString()))
                                        {
                                            try
                                            {

                                                this.mData.Load_Employee_By_Employee(chkIsCheckEmployee, this.palNameIDEmployee.txtID.EditValue.ToString(), Convert.ToDateTime(this.palDateDay.DateTime.EditValue), Convert.ToDateTime(this.palDateDay.DateTime.EditValue));
                                            }
                                            catch (Exception ex)
                                            {
                                                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                                            }
                                            return;
                                        }

                                    }
                                    this.mData.Load_Employee_By_Day(chkIsCheckEmployee, Convert.ToDateTime(palDateDay.DateTime.EditValue));
                                    return;
                                }
                            }
                            // Reached when the date is before the start or after the end of the
                            // range.
                            GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(CLanguage.LanguageCommon.MethodDateIsCheck, CLanguage.LanguageCommon.MethodDateIsCheckDetail));
                            palDateDay.Focus();
                        }
                        catch (Exception)
                        {
                        }
                        // Every path through the date checks returns here, including a failed date
                        // conversion, which is dropped silently. So the missing-date message below
                        // shows only when the date box is null or empty.
                        return;
                    }
                }
                // No date was picked in by-day mode, so focus returns to the date box.
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(CLanguage.LanguageCommon.MethodNotFindDateErrorCommon, CLanguage.LanguageCommon.MethodNotFindDateErrorCommonDetail));
                palDateDay.Focus();
            }
            else
            {

                // By-employee mode needs an employee id and loads the whole range from
                // reportOptionTwo to reportPeriodDate.
                if (this.palNameIDEmployee.txtID.EditValue != null)
                {
                    if (!string.IsNullOrEmpty(this.palNameIDEmployee.txtID.EditValue.ToString()))
                    {
                        try
                        {
                            this.mData.Load_Employee_By_Employee(chkIsCheckEmployee, this.palNameIDEmployee.txtID.EditValue.ToString(), this.reportOptionTwo, this.reportPeriodDate);
                        }
                        catch (Exception ex)
                        {
                            GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                        }
                        return;
                    }
                }
                // No employee id was given in by-employee mode, so focus returns to the picker.
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(CLanguage.LanguageCommon.MethodNotFindConditionEmployeeErrorCommon, CLanguage.LanguageCommon.MethodNotFindConditionEmployeeErrorCommonDetail));
                this.palNameIDEmployee.Focus();
            }
        }
        #endregion

        #region " auto gen code 2 "
        /// <summary>
        /// Wired to the employee picker's Leave event, with sender as the picker itself. ProcessMa
        /// runs on the typed id, and the pending binding edit on mData's table is committed only if
        /// the picker reports a change.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessMa();
                //
                if ((sender as GARRERIANameIDCom).IsChanged)
                    this.BindingContext[this.mData.DataSet, this.mData.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion



        #region " auto gen code 3 "
        /// <summary>
        /// Raised by the picker's Lookup event. After ProcessLookup, the pending binding edit on
        /// mData's table is committed when the value changed.
        /// </summary>
        private void btnLookup_Click(object sender, System.EventArgs e)
        {
            try
            {
                (sender as GARRERIANameIDCom).ProcessLookup();
                //
                if ((sender as GARRERIANameIDCom).IsChanged)
                    this.BindingContext[this.mData.DataSet, this.mData.TableName].EndCurrentEdit();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region " Event toolbar bổ sung"

        /// <summary>
        /// Handles the three context-menu items, told apart by the Name values "qqq", "cccc" and
        /// "cccccccccc" set in InitializeComponent. An item whose Name matches none of them falls
        /// to the default branch and does nothing.
        /// </summary>
        private void Click_Mnu(object sender, System.EventArgs e)
        {
            try
            {
                // Row handles of all highlighted rows. Negative handles are skipped when the
                // DataRows are collected.
                int[] mValuesReturn = grid.ViewGrid.GetSelectedRows(); //array intetyes..
                System.Collections.ArrayList al = new System.Collections.ArrayList(); //array list....

                // The focused column is the target of the "qqq" item.
                string mFocusColumnName = grid.CurrentColumnName;


                switch ((sender as ToolStripMenuItem).Name)
                {
                    case "qqq":
                        {
                            // Refuses any column that LayoutGrid locked, such as the computed hour
                            // columns and IS_EDIT.
                            if (!grid.ViewGrid.Columns[mFocusColumnName].OptionsColumn.AllowEdit)
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(CLanguage.LanguageCommon.InforColumnIsNotChange, CLanguage.LanguageCommon.InforColumnIsNotChangeDetail));
                                return;
                            }

                            // Rows are collected before the dialog opens, so the selection at
                            // click time is what gets filled.
                            if (mValuesReturn.Length > 0)
                            {
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (mValuesReturn[i] >= 0)
                                        //lưu giá dữ liệu trả lại trên lưới vào danh sách.
                                        al.Add(grid.ViewGrid.GetDataRow(mValuesReturn[i]));
                                }
                                // The dialog is built for the focused column. On OK, its value
                                // field holds what is written to each row.
                                GARRERIA.ShareUI.HRM.FrmAdd_Value_Column test = new GARRERIA.ShareUI.HRM.FrmAdd_Value_Column(GARRERIAMain, grid.ViewGrid.Columns[mFocusColumnName]);
                                DialogResult mdlg = test.ShowDialog();
                                if (test.DialogResult == DialogResult.OK)
                                {
                                    try
                                    {
                                        // Painting is suspended while the rows change, and the
                                        // finally block turns it back on even if a write throws.
                                        grid.ViewGrid.BeginUpdate();
                                        for (int j = 0; j < al.Count; j++)
                                        {
                                            DataRow mRowEdit = (DataRow)al[j];
                                            mRowEdit[mFocusColumnName] = test.value;
                                            // After the write, a row whose real hour count is
                                            // empty gets IS_EDIT 0 and any other row gets 2. This
                                            // differs from the 3 that GridValidatingCell sets for
                                            // typed edits.
                                            if (mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM].ToString().Equals(""))
                                                mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 0;
                                            else
                                                mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 2;
                                            // EndEdit commits each row as soon as it is changed.
                                            mRowEdit.EndEdit();
                                        }
                                    }
                                    finally
                                    {
                                        grid.ViewGrid.EndUpdate();
                                    }
                                }
                            }
                            break;
                        }

                    // Copies HOUR_COUNT into HOUR_COUNT_REAL_DREAM for each selected row, with no
                    // dialog, then shows a success message. For example, HOUR_COUNT 2.5 gives a
                    // real count of 2.5 and IS_EDIT 2, while a null HOUR_COUNT copies DBNull,
                    // which prints as an empty string, so IS_EDIT becomes 0.
                    case "cccc":
                        {
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (mValuesReturn[i] >= 0)
                                    //lưu giá dữ liệu trả lại trên lưới vào danh sách.
                                    al.Add(grid.ViewGrid.GetDataRow(mValuesReturn[i]));
                            }
                            try
                            {
                                grid.ViewGrid.BeginUpdate();
                                for (int j = 0; j < al.Count; j++)
                                {
                                    DataRow mRowEdit = (DataRow)al[j];
                                    mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM] = mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT];
                                    if (mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM].ToString().Equals(""))
                                        mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 0;
                                    else
                                        mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 2;
                                    mRowEdit.EndEdit();
                                }
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(CLanguage.LanguageCommon.SET_VALUE_SUCCESSFULL, CLanguage.LanguageCommon.SET_VALUE_SUCCESSFULLDETAIL));
                            }
                            finally
                            {
                                grid.ViewGrid.EndUpdate();
                            }
                            break;
                        }
                    // Same as "cccc", but the source is HOUR_COUNT_MODEL, the locked column whose
                    // header is drawn in red.
                    case "cccccccccc":
                        {
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (mValuesReturn[i] >= 0)
                                    //lưu giá dữ liệu trả lại trên lưới vào danh sách.
                                    al.Add(grid.ViewGrid.GetDataRow(mValuesReturn[i]));
                            }
                            try
                            {
                                grid.ViewGrid.BeginUpdate();
                                for (int j = 0; j < al.Count; j++)
                                {
                                    DataRow mRowEdit = (DataRow)al[j];
                                    mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM] = mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_MODEL];
                                    if (mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_HOUR_COUNT_REAL_DREAM].ToString().Equals(""))
                                        mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 0;
                                    else
                                        mRowEdit[CIDbConstants.FIELD_HR_VIEW_PLAN_OVER_EMPLOYEE_IS_EDIT] = 2;
                                    mRowEdit.EndEdit();
                                }
                                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(CLanguage.LanguageCommon.SET_VALUE_SUCCESSFULL, CLanguage.LanguageCommon.SET_VALUE_SUCCESSFULLDETAIL));
                            }
                            finally
                            {
                                grid.ViewGrid.EndUpdate();
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }
        #endregion

        #region " Event event of component "
        /// <summary>
        /// dóng form
        /// </summary>
        /// <param name="sender">đối tượng phát sinh sự kiện</param>
        /// <param name="e">giá trị trả về của dữ liệu</param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Yes keeps the loaded rows and sets the result to OK, and Cancel sets it to No. No
            // sets nothing, so the form stays open.
            DialogResult mdlg = GARRERIAMessageBox.ShowYesNoCancelMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(CLanguage.LanguageCommon.YES_OR_NO_CLOSE_FORM, CLanguage.LanguageCommon.YES_OR_NO_CLOSE_FORM_DETAIL));
            if (mdlg == DialogResult.Yes)
            {
                if (this.mData.DataTable.Rows.Count > 0)
                {
                    // Hands over the same DataTable object, not a copy. With no rows, tblEmployee
                    // keeps whatever it held before.
                    this.tblEmployee = this.mData.DataTable;
                }
                this.DialogResult = DialogResult.OK;
            }
            else if (mdlg == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.No;
            }
        }

        private void chkCheck_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region " Windows Form Designer generated code "
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this sets values that the handlers depend on. The Tags "0" and "1" on
        /// btnOK and btnOKCheck are read by btnOK_Click, and the menu item Names are matched in
        /// Click_Mnu. Both buttons share btnOK_Click, and all three menu items share Click_Mnu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Plan_Overtime_List_Employee_V2));
            this.btnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.palDateDay = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.palNameIDEmployee = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
            this.palSingleCom_ReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnOKCheck = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkCheck = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.menuContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSetValue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyHourCount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyHourCountModel = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.menuContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1008, 31);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 31);
            this.palMain.Size = new System.Drawing.Size(1008, 560);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 560);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palBottom.Controls.Add(this.chkCheck);
            this.palBottom.Controls.Add(this.btnOKCheck);
            this.palBottom.Controls.Add(this.btnOK);
            this.palBottom.Controls.Add(this.palSingleCom_ReportPeriod);
            this.palBottom.Controls.Add(this.btnClose);
            this.palBottom.Controls.Add(this.palNameIDEmployee);
            this.palBottom.Controls.Add(this.palDateDay);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 591);
            this.palBottom.Size = new System.Drawing.Size(1008, 70);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(205, 2);
            this.palRight.Size = new System.Drawing.Size(801, 556);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(0, 551);
            this.splitRight.Size = new System.Drawing.Size(801, 5);
            // 
            // btnClose
            // 
            this.btnClose.HelpText = "";
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(912, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // palDateDay
            // 
            this.palDateDay.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.palDateDay.HelpText = "";
            this.palDateDay.IsChanged = false;
            this.palDateDay.LabelText = "Ngày";
            this.palDateDay.Location = new System.Drawing.Point(218, 8);
            this.palDateDay.Name = "palDateDay";
            this.palDateDay.Size = new System.Drawing.Size(230, 22);
            this.palDateDay.TabIndex = 1;
            this.palDateDay.Text = "Ngày";
            // 
            // palNameIDEmployee
            // 
            this.palNameIDEmployee.DisplayName = "";
            this.palNameIDEmployee.HelpText = "";
            this.palNameIDEmployee.IsChanged = false;
            this.palNameIDEmployee.LabelText = "Nhân viên";
            this.palNameIDEmployee.Location = new System.Drawing.Point(12, 38);
            this.palNameIDEmployee.Name = "palNameIDEmployee";
            this.palNameIDEmployee.Size = new System.Drawing.Size(436, 22);
            this.palNameIDEmployee.TabIndex = 3;
            this.palNameIDEmployee.Text = "Nhân viên";
            this.palNameIDEmployee.TextIDLength = 100;
            this.palNameIDEmployee.TextNameLength = 230;
            this.palNameIDEmployee.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.btnLookup_Click);
            this.palNameIDEmployee.Leave += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnOK
            // 
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(720, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "0";
            this.btnOK.Text = "Lấy dữ liệu";
            this.btnOK.ToolTip = "Nạp danh sách nhân viên";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // palSingleCom_ReportPeriod
            // 
            this.palSingleCom_ReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.palSingleCom_ReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.palSingleCom_ReportPeriod.HelpText = "";
            this.palSingleCom_ReportPeriod.LabelText = "Kỳ báo cáo";
            this.palSingleCom_ReportPeriod.Location = new System.Drawing.Point(454, 8);
            this.palSingleCom_ReportPeriod.Name = "palSingleCom_ReportPeriod";
            this.palSingleCom_ReportPeriod.Size = new System.Drawing.Size(260, 22);
            this.palSingleCom_ReportPeriod.TabIndex = 2;
            this.palSingleCom_ReportPeriod.Text = "Kỳ báo cáo";
            // 
            // btnOKCheck
            // 
            this.btnOKCheck.HelpText = "";
            this.btnOKCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnOKCheck.Image")));
            this.btnOKCheck.Location = new System.Drawing.Point(816, 8);
            this.btnOKCheck.Name = "btnOKCheck";
            this.btnOKCheck.Size = new System.Drawing.Size(90, 25);
            this.btnOKCheck.TabIndex = 5;
            this.btnOKCheck.Tag = "1";
            this.btnOKCheck.Text = "Kiểm tra";
            this.btnOKCheck.ToolTip = "Nạp danh sách nhân viên đủ điều kiện tăng ca";
            this.btnOKCheck.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkCheck
            // 
            this.chkCheck.HelpText = "";
            this.chkCheck.LabelLenght = 120;
            this.chkCheck.LabelText = "Theo ngày";
            this.chkCheck.Location = new System.Drawing.Point(12, 8);
            this.chkCheck.Name = "chkCheck";
            this.chkCheck.Size = new System.Drawing.Size(200, 22);
            this.chkCheck.TabIndex = 0;
            this.chkCheck.Text = "Theo ngày";
            this.chkCheck.CheckedChanged += new System.EventHandler(this.chkCheck_CheckedChanged);
            // 
            // menuContextMenu
            // 
            this.menuContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSetValue,
            this.mnuCopyHourCount,
            this.mnuCopyHourCountModel});
            this.menuContextMenu.Name = "menuContextMenu";
            this.menuContextMenu.Size = new System.Drawing.Size(261, 70);
            // 
            // mnuSetValue
            // 
            this.mnuSetValue.Image = ((System.Drawing.Image)(resources.GetObject("mnuSetValue.Image")));
            this.mnuSetValue.Name = "qqq";
            this.mnuSetValue.Size = new System.Drawing.Size(260, 22);
            this.mnuSetValue.Tag = "1";
            this.mnuSetValue.Text = "Gán giá trị cho các dòng đã chọn";
            this.mnuSetValue.Click += new System.EventHandler(this.Click_Mnu);
            // 
            // mnuCopyHourCount
            // 
            this.mnuCopyHourCount.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopyHourCount.Image")));
            this.mnuCopyHourCount.Name = "cccc";
            this.mnuCopyHourCount.Size = new System.Drawing.Size(260, 22);
            this.mnuCopyHourCount.Text = "Sao chép số giờ";
            this.mnuCopyHourCount.Click += new System.EventHandler(this.Click_Mnu);
            // 
            // mnuCopyHourCountModel
            // 
            this.mnuCopyHourCountModel.Image = ((System.Drawing.Image)(resources.GetObject("mnuCopyHourCountModel.Image")));
            this.mnuCopyHourCountModel.Name = "cccccccccc";
            this.mnuCopyHourCountModel.Size = new System.Drawing.Size(260, 22);
            this.mnuCopyHourCountModel.Text = "Sao chép số giờ mẫu";
            this.mnuCopyHourCountModel.Click += new System.EventHandler(this.Click_Mnu);
            // 
            // FrmHr_Plan_Overtime_List_Employee_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 661);
            this.Name = "FrmHr_Plan_Overtime_List_Employee_V2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Danh sách nhân viên tăng ca";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.menuContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
