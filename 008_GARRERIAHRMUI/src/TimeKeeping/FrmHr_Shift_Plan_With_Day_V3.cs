/*
 * Shows an employee grid whose per-day columns hold time codes and lets the user edit them for one
 * working day or for a whole month, then reports which employees' codes differ from a time-work
 * table supplied by the caller. A constructor stores the period, binds the grid and department
 * tree and applies the layout. LoadData then pushes the period into the Hr_Shift_Plan_V3 data
 * object and loads it, and UpdateDataSource filters the grid to one employee and makes it
 * read-only when the data object reports a lock. ShiftDayInfo is shared state: it decides which
 * day columns BindGrid creates, the month used for captions and header colours, and the day
 * compared on save. Cells and headers are coloured from the time-code table and holiday checks,
 * and a docked panel lists time codes with their colours. A context-menu command writes one value
 * into the current column of every selected row, and UpdateRecord saves through the base form,
 * builds list_employee_edit and closes with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.Base.Classes;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.HRM;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;



namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Derives from FrmDataEditList; once LoadData has created it, the base DataObject and
    /// mHr_Shift_Plan_V3 refer to the same Hr_Shift_Plan_V3 instance, and the methods here use both
    /// references.
    /// </summary>
    public class FrmHr_Shift_Plan_With_Day_V3 : FrmDataEditList
    {
        /// <summary>
        /// Set only by the month constructor. When true, BindGrid adds editors for all 31 day
        /// columns and UpdateRecord compares every day of the period; otherwise only the day of
        /// ShiftDayInfo is handled.
        /// </summary>
        private bool mShowMonth = false;
        /// <summary>
        /// Public typed alias of the base DataObject. LoadData creates it when it is null, and
        /// otherwise only feeds it the period and reloads it.
        /// </summary>
        public Hr_Shift_Plan_V3 mHr_Shift_Plan_V3;
        /// <summary>
        /// The month constructor sets ShiftDayInfo to day_start, so there the day columns are
        /// captioned and coloured by that month and year.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today, reportPeriodDate = DateTime.Today, ShiftDayInfo = DateTime.Today;
        /// <summary>
        /// Caller-supplied rows with EMPLOYEE_ID, TIME_CODE and DAY_WORK. LoadData hands this table
        /// to the data object, and UpdateRecord compares edited codes against it.
        /// </summary>
        private DataTable mTable_hr_time_work_v2;
        /// <summary>
        /// Result of UpdateRecord for the caller: "EMPLOYEE_ID=code" pairs joined by ", ", e.g.
        /// "E01=X, E02=Y". It is rebuilt from empty on every save.
        /// </summary>
        public string list_employee_edit = string.Empty;
        /// <summary>
        /// Sent to the data object as SHIFT_ID in UpdateDataSource.
        /// </summary>
        private string mShift_ID_Edit = string.Empty;
        /// <summary>
        /// Used by UpdateDataSource to build the custom column filter that limits the grid to this
        /// employee.
        /// </summary>
        private string mEmployee_ID = string.Empty;

        #region Constructor
        /// <summary>
        /// Only builds the designer controls. No grid, tree or data object is bound, so the
        /// data-driven methods below are not ready after this constructor alone.
        /// </summary>
        public FrmHr_Shift_Plan_With_Day_V3()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Single-day mode: day_start and day_end are the period handed to the data object, and
        /// day_work is the one day whose column is created and compared on save.
        /// </summary>
        public FrmHr_Shift_Plan_With_Day_V3(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, DateTime day_work, DataTable table_hr_time_work_v3, string employee_id, bool isdlg)
            : base(ftsmain, isdlg)
        {
            // With day_work on the 15th, for example, BindGrid creates only the VALUE_DAY15 editor
            // and UpdateRecord reads VALUE_DAY15 from each changed row.
            ShiftDayInfo = day_work;
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            mTable_hr_time_work_v2 = table_hr_time_work_v3;
            mEmployee_ID = employee_id;


            // Set before binding. These base-form fields name DEPARTMENT_ID and PARENT_ID, the
            // same key and parent fields BindTreeList builds the department tree from.
            this.RelTreeListIdField = HddFields.DEPARTMENT_ID;
            this.RelGridIdField = HddFields.DEPARTMENT_ID;
            ParentRelGridIdField = HddFields.PARENT_ID;

            // Must run before LoadLayout, which attaches contextMenuStrip, and before
            // UpdateSummaryRow, which writes to the summary labels created here.
            InitializeComponent();
            
            ShowTextFooter = true;
            ShowTreeList = true;
            // Order matters: BindGrid creates the columns that LoadLayout then looks up by name,
            // and UpdateSummaryRow runs last so it reads the time-code tables after LoadData.
            BindGrid();
            BindTreeList();
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();
            LoadData();
            UpdateSummaryRow();
        }
        /// <summary>
        /// Month mode: every column VALUE_DAY1 to VALUE_DAY31 gets a time-code editor, and
        /// UpdateRecord compares each day from day_start.Day to day_end.Day.
        /// </summary>
        public FrmHr_Shift_Plan_With_Day_V3(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, bool show_month, DataTable table_hr_time_work_v3, string employee_id, bool isdlg)
            : base(ftsmain, isdlg)
        {
            // Must be set before BindGrid runs, because BindGrid reads it to choose between one
            // day column and all 31.
            mShowMonth = show_month;
            ShiftDayInfo = day_start;
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            mTable_hr_time_work_v2 = table_hr_time_work_v3;
            mEmployee_ID = employee_id;

            this.RelTreeListIdField = HddFields.DEPARTMENT_ID;
            this.RelGridIdField = HddFields.DEPARTMENT_ID;
            ParentRelGridIdField = HddFields.PARENT_ID;
            ShowTreeList = true;
            ShowTextFooter = true;
            InitializeComponent();
            BindGrid();
            BindTreeList();
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();
            LoadData();
            UpdateSummaryRow();
        }

        #endregion

        #region Overrides procedures and functions
    
        /// <summary>
        /// Attaches the context menu, runs the base layout, then hides the New, Copy, Delete and
        /// Print buttons while keeping Config, and makes the identity and cost columns read-only.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            grid.ContextMenuStrip = contextMenuStrip;
            ShowContextMenu = true;
            base.LoadLayout(ftsmain);

            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Always;
            ToolBar.PrintVisible = BarItemVisibility.Never;
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            // Each column named here must have been created by BindGrid. Because these lines
            // follow base.LoadLayout, they override whatever AllowEdit value the base call left on
            // these columns.
            grid.ViewGrid.Columns[HddFields.EMPLOYEE_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.ORG_CHART_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.DEPARTMENT_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.DEPARTMENT_NAME].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.GENDER_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.BIRTH_DAY].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.DATE_OFF].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.OUT_DAY].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.DATE_START_WORKING].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.ACCOUNT_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.BP_COST_ACCOUNTING_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.COST_ACCOUNTING_ID].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.VALUE_TEXT].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns[HddFields.VALUE_TEXT_PREVIEW].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Applies the saved per-form column settings from GridManager. Day columns get a weekday
        /// caption and a fixed order after the other columns.
        /// </summary>
        protected override void LayoutGrid()
        {

            grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;
            // Gives each column a default position from its absolute index first; the second loop
            // then overwrites VisibleIndex with the saved value for every column.
            foreach (GridColumn col in grid.ViewGrid.Columns)
                col.VisibleIndex = this.GARRERIAMain.GridManager.GetDefaultGridColumnIndex(Name, HddFields.TABLE_ID, col.FieldName, col.AbsoluteIndex);

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo gc = this.GARRERIAMain.GridManager.LoadColumnInfo(Name, HddFields.TABLE_ID, col.FieldName);
                col.VisibleIndex = gc.VisibleIndex;
                col.Width = gc.Width;
                col.OptionsColumn.AllowEdit = gc.Enabled;
                col.OptionsFilter.AllowFilter = gc.Filtered;
                
                // IndexOf equal to 0 means the field name begins with VALUE_DAY, i.e. it is a day
                // column such as VALUE_DAY7.
                if (col.FieldName.IndexOf(HddFields.VALUE_DAY) == 0)
                {
                    // The suffix after VALUE_DAY is the day of the month. This parse sits outside
                    // the try, so a non-numeric suffix throws out of LayoutGrid instead of hiding
                    // the column.
                    int dayNumber = Convert.ToInt32(col.FieldName.Substring(HddFields.VALUE_DAY.Length));
                    try
                    {
                        // Builds the date in ShiftDayInfo's month. A day the month lacks, such as
                        // VALUE_DAY30 in February, makes the DateTime constructor throw and lands
                        // in the catch.
                        DateTime date = new DateTime(ShiftDayInfo.Year, ShiftDayInfo.Month, dayNumber);
                        col.Caption = GetColumnCaption(Name, date);
                        col.Visible = true;
                        // Adding 7000 puts day columns in day order after any column whose saved
                        // index is below 7000: VALUE_DAY1 gets 7001 and VALUE_DAY31 gets 7031.
                        col.VisibleIndex = dayNumber + 7000;
                    }
                    catch
                    {
                        // Days that do not exist in the month are hidden rather than shown with a
                        // wrong caption.
                        col.Visible = false;
                    }
                }
                else
                    col.Caption = gc.DisplayName;

                // Columns saved as fixed stay pinned on the left while the day columns scroll.
                col.Fixed = gc.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (gc.IsSum)
                    grid.SetSummary(col, gc.SumType);

                // Only columns that implement IRequire take the saved Require flag; required ones
                // get the Info system colour as their cell background.
                IRequire require = col as IRequire;
                if (require != null)
                {
                    require.Require = gc.Require;
                    if (require.Require)
                    {
                        col.AppearanceCell.BackColor = System.Drawing.SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }
            // A Japanese UI switches the grid to the MS PGothic font.
            if (this.GARRERIAMain.Language == Language.JP)
                grid.SetFont("MS PGothic");
        }

        /// <summary>
        /// Saves through the base form first, then rebuilds list_employee_edit from rows whose
        /// RowState is not Unchanged, and finally closes with OK. Any exception shows ERR0012 with
        /// the full exception text and closes the form before DialogResult is set to OK.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                base.UpdateRecord();

                this.list_employee_edit = string.Empty;
                bool isfind = false;

                foreach (DataRow drw in mHr_Shift_Plan_V3.DataTable.Rows)
                {
                    // RowState is read after base.UpdateRecord, so only rows still marked as
                    // changed at that point are compared.
                    if (drw.RowState != DataRowState.Unchanged)
                    {
                        foreach (DataRow dr in mTable_hr_time_work_v2.Rows)
                        {
                            // Employees are matched by the text of EMPLOYEE_ID on both sides.
                            if (drw[HddFields.EMPLOYEE_ID].ToString() == dr[HddFields.EMPLOYEE_ID].ToString())
                            {
                                if (!mShowMonth)
                                {
                                    // Day mode compares the day's column with the row's TIME_CODE
                                    // as text. isfind is never set in this branch, so every
                                    // time-work row is scanned, and each matching row with a
                                    // different code appends one pair.
                                    if (drw[HddFields.VALUE_DAY + ShiftDayInfo.Day].ToString() != dr[HddFields.TIME_CODE].ToString())
                                    {
                                        // The first pair has no separator and later pairs are
                                        // prefixed with ", ", giving "E01=X" and then "E01=X,
                                        // E02=Y".
                                        if (this.list_employee_edit.Length == 0)
                                            this.list_employee_edit = drw[HddFields.EMPLOYEE_ID].ToString() + "=" + drw[HddFields.VALUE_DAY + ShiftDayInfo.Day].ToString();
                                        else
                                            this.list_employee_edit = this.list_employee_edit + ", " + drw[HddFields.EMPLOYEE_ID].ToString() + "=" + drw[HddFields.VALUE_DAY + ShiftDayInfo.Day].ToString();
                                    }
                                }
                                else
                                {
                                    // Only the day-of-month parts of the period are used. A period
                                    // from the 3rd to the 10th checks days 3 to 10, and a period
                                    // whose end day is below its start day checks none.
                                    for (int i = reportOptionTwo.Day; i <= reportPeriodDate.Day; i += 1)
                                    {
                                        // DAY_WORK ties each time-work row to one day, and only
                                        // the loop pass whose i equals that day compares the row.
                                        DateTime date = Convert.ToDateTime(dr[HddFields.DAY_WORK]);
                                        if (date.Day == i)
                                        {
                                            // For example, a row dated the 5th with TIME_CODE "A"
                                            // against VALUE_DAY5 "B" appends "E01=B".
                                            if (dr[HddFields.TIME_CODE].ToString() != drw[HddFields.VALUE_DAY + i.ToString()].ToString())
                                            {
                                                if (this.list_employee_edit.Length == 0)
                                                    this.list_employee_edit = drw[HddFields.EMPLOYEE_ID].ToString() + "=" + drw[HddFields.VALUE_DAY + i.ToString()].ToString();
                                                else
                                                    this.list_employee_edit = this.list_employee_edit + ", " + drw[HddFields.EMPLOYEE_ID].ToString() + "=" + drw[HddFields.VALUE_DAY + i.ToString()].ToString();

                                                // break leaves only the day loop; the scan then
                                                // moves on to the next time-work row.
                                                break;
                                            }
                                        }
                                    }
                                    // Marks that this employee's rows have started. The first
                                    // non-matching row after that ends the scan for this changed
                                    // row, so rows of the same employee that come after a gap are
                                    // not reached.
                                    isfind = true;
                                }
                            }
                            else if (isfind)
                                break;
                         }
                        // Reset for each changed row, so the next employee's scan starts from the
                        // top of the table with no early stop.
                        isfind = false;
                    }
                }
                // Signals success to the caller that showed this form as a dialog;
                // list_employee_edit is complete at this point.
                DialogResult = DialogResult.OK;

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.MsgManager.Localize(MsgCode.ERR0012) + "\r\n" + ex.ToString());
                this.CloseForm();
            }
        }
        /// <summary>
        /// Works in two phases. The first call only creates the data object and returns without
        /// loading; later calls push the period and the caller's table into it, load it and refresh
        /// the grid.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The new object becomes both DataObject and the typed field, so methods using
                // either reference see the same instance.
                if (this.mHr_Shift_Plan_V3 == null)
                {
                    DataObject = new Hr_Shift_Plan_V3(GARRERIAMain, true);
                    mHr_Shift_Plan_V3 = (Hr_Shift_Plan_V3)DataObject;
                    return;
                }
                mHr_Shift_Plan_V3.Day_Start = reportOptionTwo;
                mHr_Shift_Plan_V3.Day_End = reportPeriodDate;
                mHr_Shift_Plan_V3.Day_Work = ShiftDayInfo;
                mHr_Shift_Plan_V3.Table_hr_time_work_v2 = this.mTable_hr_time_work_v2;

                // UpdateDataSource runs only after a successful load. An exception in either step
                // is shown as a message with its full text.
                mHr_Shift_Plan_V3.LoadData();
                UpdateDataSource();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }

        /// <summary>
        /// Declares the grid's columns over the data object's main table: text, date, number and
        /// check columns, plus lookup combos backed by other tables in the same DataSet. It reads
        /// mHr_Shift_Plan_V3.DataSet, so the data object must exist before this runs.
        /// </summary>
        public void BindGrid()
        {
            grid.CreateGrid(mHr_Shift_Plan_V3.DataSet, mHr_Shift_Plan_V3.DataTable, mHr_Shift_Plan_V3.TableName);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.ROW_INDEX), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.EMPLOYEE_ID), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.ORG_CHART_ID), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.DEPARTMENT_ID), false, false);
            // Gender cells show names from the DIC_GENDER table instead of the stored ID.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.GENDER_ID), this.DataObject.DataSet.Tables[VHRSystems.DIC_GENDER],  Gender.ID, HddFields.GENDER_ID, ComboComType.NameOnly, true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(HddFields.BIRTH_DAY), VHRSystems.FORMAT_DATE);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.DEPARTMENT_NAME), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.FULL_NAME), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.PARENT_ID), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(HddFields.DATE_OFF), VHRSystems.FORMAT_DATE_TIME);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(HddFields.OUT_DAY), VHRSystems.FORMAT_DAY);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(HddFields.DATE_START_WORKING), VHRSystems.FORMAT_DAY);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.ACCOUNT_ID), false, false);
            // Both cost-accounting columns look up the same TABLE_NAME_BP_COST_ACCOUNTING table,
            // which ViewGrid_RowCellStyle also uses to colour them.
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.BP_COST_ACCOUNTING_ID), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_BP_COST_ACCOUNTING], VHRSystems.ID, HddFields.ACCOUNT_ID, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.COST_ACCOUNTING_ID), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_BP_COST_ACCOUNTING], VHRSystems.ID, HddFields.ACCOUNT_ID, ComboComType.NameOnly, true);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(HddFields.TIME_HOUR_STANDARD), 0);
            grid.SetNumberColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_COEFFICIENT), 2);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_TEXT), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_TEXT_PREVIEW), false, false);
            // Day mode binds a time-code combo only for the column of ShiftDayInfo's day. Month
            // mode binds all 31, and LayoutGrid later hides those past the month's end.
            if (!mShowMonth)
            {
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + ShiftDayInfo.Day.ToString()), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
            }
            else
            {
                // The list is fixed at 31 columns so that every possible month length has a
                // column.
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "1"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "2"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "3"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "4"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "5"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "6"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "7"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "8"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "9"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "10"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "11"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "12"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "13"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "14"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "15"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "16"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "17"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "18"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "19"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "20"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "21"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "22"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "23"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "24"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "25"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "26"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "27"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "28"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "29"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "30"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(this.DataObject.GetFieldInfo(HddFields.VALUE_DAY + "31"), this.DataObject.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE], VHRSystems.TIME_CODE, HddFields.TIME_CODE, ComboComType.NameOnly, true);
            }

            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.OUERRY_CODE), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo(HddFields.DATE_FIELD), false, false);
            grid.SetCheckColumn(this.DataObject.GetFieldInfo(HddFields.IS_OFF));
            grid.SetTextColumn(this.DataObject.GetFieldInfo(VHRSystems.DESCRIPTION), false, false);
            // The RowCellStyle handler is attached after BindData, and each call to BindGrid adds
            // another subscription.
            grid.BindData();
            grid.ViewGrid.RowCellStyle +=new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }
        /// <summary>
        /// Builds the department tree from TABLE_NAME_DEPARTMENT, using DEPARTMENT_ID as the key
        /// and PARENT_ID as the parent link.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[HddFields.TABLE_NAME_DEPARTMENT], HddFields.DEPARTMENT_ID, HddFields.PARENT_ID);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HddFields.DEPARTMENT_ID), true );
            treeList.SetTextColumn(DataObject.GetFieldInfo(HddFields.PARENT_ID), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(HddFields.DEPARTMENT_NAME), true );
            treeList.BindData();
        }

        /// <summary>
        /// Colours cells by lookup: day and cost-accounting cells take the colour stored for their
        /// code, and gender cells with any value other than "666" turn red. Any exception goes to
        /// the exception manager, including a null cell value reaching ToString.
        /// </summary>
        void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows (group rows, or the auto filter row turned on
                // in LayoutGrid), so they keep the default look.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.StartsWith(HddFields.VALUE_DAY))
                    {
                        // Rows.Find looks up the cell's code by the time-code table's primary key.
                        // A code that is not in the table returns null and leaves the cell
                        // uncoloured.
                        DataRow drWork = mHr_Shift_Plan_V3.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE].Rows.Find(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName));
                        if (drWork != null)
                            if (drWork[HddFields.FIELD_COLOR].ToString() != VHRSystems.WORK_CODE_OFF)
                            {
                                // A FIELD_COLOR equal to WORK_CODE_OFF is skipped and keeps the
                                // default background; any other value is converted by
                                // Functions.String2Color.
                                e.Appearance.BackColor = Functions.String2Color((string)drWork[HddFields.FIELD_COLOR]);
                            }
                    }
                    else if (e.Column.FieldName == HddFields.GENDER_ID && grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString() != "666")
                    {
                        e.Appearance.BackColor = System.Drawing.Color.Red;
                    }
                    else if (e.Column.FieldName == HddFields.BP_COST_ACCOUNTING_ID)
                    {
                        // Cost-accounting cells follow the same rule, but are keyed by the cell's
                        // text and coloured from COLOR rather than FIELD_COLOR.
                        DataRow drWork = mHr_Shift_Plan_V3.DataSet.Tables[HddFields.TABLE_NAME_BP_COST_ACCOUNTING].Rows.Find(e.CellValue.ToString());
                        if (drWork != null)
                            if (drWork[HddFields.COLOR].ToString() != VHRSystems.WORK_CODE_OFF)
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)drWork[HddFields.COLOR]);
                            }
                    }
                    else if (e.Column.FieldName == HddFields.COST_ACCOUNTING_ID)
                    {
                        DataRow drWork = mHr_Shift_Plan_V3.DataSet.Tables[HddFields.TABLE_NAME_BP_COST_ACCOUNTING].Rows.Find(e.CellValue.ToString());
                        if (drWork != null)
                            if (drWork[HddFields.COLOR].ToString() != VHRSystems.WORK_CODE_OFF)
                            {
                                e.Appearance.BackColor = Functions.String2Color((string)drWork[HddFields.COLOR]);
                            }
                    }
                        
                }
            }
            catch (Exception ex)
            {
                // Errors while styling go to the exception manager instead of interrupting the
                // painting of other cells.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Parses the day from the header text before CH_DASH. A header without it makes Substring
        /// throw, and the empty catch leaves that header unstyled.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if  (e.Column != null)
                {
                    // Matches on the column's Name, not its FieldName, so only columns whose Name
                    // starts with TIME_CODE get holiday and Sunday styling.
                    if (e.Column.Name.StartsWith(HddFields.TIME_CODE))
                    {
                        // The caption comes from GetColumnCaption (day number, then CH_DASH, then
                        // weekday), so the text before the dash is the day.
                        int index = e.Column.Caption.IndexOf(VHRSystems.CH_DASH);
                        int day = Convert.ToInt16(e.Column.Caption.Substring(0, index));
                        DateTime date = new DateTime( ShiftDayInfo.Year, ShiftDayInfo.Month, day);

                        // The holiday check comes first, so a holiday that falls on a Sunday is
                        // drawn yellow, not red.
                        if (mHr_Shift_Plan_V3.IsHoliday(date))
                        {
                            e.Appearance.ForeColor = System.Drawing.Color.Yellow;
                            e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                        }
                        else if (date.DayOfWeek == DayOfWeek.Sunday)
                        {
                            e.Appearance.ForeColor = System.Drawing.Color.Red;
                            e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                        }
                    }
                }
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// After the base form handles the newly focused department node, resizes the row indicator
        /// from the grid's current row count.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Fills the current column of every selected row with a value entered in
        /// FrmAdd_Value_Column. Nothing happens unless a data row is focused and its EMPLOYEE_ID is
        /// non-empty, and the column must allow editing.
        /// </summary>
        private void ctmUpdateColumnValue_Click(object sender, EventArgs e)
        {
            try
            {

                int focused = grid.ViewGrid.FocusedRowHandle;
                // Selected handles are captured before the dialog opens, so the rows changed are
                // those selected when the menu item was clicked.
                int[] selectRowArray = grid.ViewGrid.GetSelectedRows();
                string employeeID = "";
                string column = grid.CurrentColumnName;
                // AllowEdit reflects the saved Enabled flag applied in LayoutGrid and the
                // read-only columns set in LoadLayout.
                bool isAllowEdit = grid.ViewGrid.Columns[column].OptionsColumn.AllowEdit;

                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    employeeID = grid.ViewGrid.GetFocusedRowCellValue(HddFields.EMPLOYEE_ID).ToString();
                }
                // Also stops when the focus is on a non-data row, because employeeID stays empty
                // then.
                if (employeeID == string.Empty) return;

                 // update cell

                if (((ToolStripMenuItem)sender).Name == VHRSystems.CTM_UPDATE_COLUMN_VALUE)
                {
                    // Reached only when the sender's Name equals
                    // VHRSystems.CTM_UPDATE_COLUMN_VALUE, which InitializeComponent assigns to
                    // ctmUpdateColumnValue.
                    if (isAllowEdit)
                    {
                        if (selectRowArray.Length > 0)
                        {
                            GridColumn gc = grid.ViewGrid.Columns[column];
                            // The dialog receives the column. Its value field is written into the
                            // selected rows only when it closes with OK.
                            FrmAdd_Value_Column fr = new FrmAdd_Value_Column(this.GARRERIAMain, gc);
                            fr.ShowDialog();
                            if (fr.DialogResult == DialogResult.OK)
                            {

                                // Row handles are view positions that can move once values change,
                                // so the DataRow objects are gathered before any write; negative
                                // handles such as group rows are skipped.
                                ArrayList arr = new ArrayList();

                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (selectRowArray[i] >= 0)
                                    {
                                        arr.Add(grid.ViewGrid.GetDataRow(selectRowArray[i]));
                                    }
                                }

                                try
                                {
                                    // BeginUpdate holds repainting during the writes, and the
                                    // finally ensures EndUpdate runs even if an assignment throws.
                                    grid.ViewGrid.BeginUpdate();
                                    for (int i = 0; i < arr.Count; i++)
                                    {
                                        ((DataRow)arr[i])[column] = fr.value;
                                    }
                                }
                                finally
                                {
                                    grid.ViewGrid.EndUpdate();
                                }
                            }
                        }
                    }
                     
                    else
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(VHRSystems.SHARE_MESSAGE, VHRSystems.CTM_UPDATE_CELL_HAS_INFO_PERMISSION_EDITTING)); // no update permission on this cell

                }
            }
            catch (GARRERIAException)
            {
            }
        }

        /// <summary>
        /// Builds day-column captions as day number, CH_DASH, weekday name. For example, 4 March
        /// 2024, a Monday, gives "4" + CH_DASH + "Monday" in English.
        /// </summary>
        private string GetColumnCaption(string formName, DateTime date)
        {
            // DayOfWeek.ToString gives the English name, which is kept for every language except
            // VN.
            string result = date.DayOfWeek.ToString();
            if (this.GARRERIAMain.Language != Language.EN)
            {
                if (this.GARRERIAMain.Language == Language.VN)
                {
                    // Upper-cases the English name to compare it with the THU_*_ENG and
                    // CHU_NHAT_ENG constants; a name that matches none of them stays in English.
                    switch (result.ToUpper())
                    {
                        case VHRSystems.THU_HAI_ENG:
                            // The lookup key is the form name, CH_UNDERSCORE and the English day
                            // name as DayOfWeek returned it; the matching VN constant is passed as
                            // the second argument.
                            result = GARRERIAMain.ResourceManager.GetLocalizedText(formName + VHRSystems.CH_UNDERSCORE + result, VHRSystems.THU_HAI_VN);
                            break;
                        case VHRSystems.THU_BA_ENG:
                            result = GARRERIAMain.ResourceManager.GetLocalizedText(formName + VHRSystems.CH_UNDERSCORE + result, VHRSystems.THU_BA_VN);
                            break;
                        case VHRSystems.THU_TU_ENG:
                            result = GARRERIAMain.ResourceManager.GetLocalizedText(formName + VHRSystems.CH_UNDERSCORE + result, VHRSystems.THU_TU_VN);
                            break;
                        case VHRSystems.THU_NAM_ENG:
                            result = GARRERIAMain.ResourceManager.GetLocalizedText(formName + VHRSystems.CH_UNDERSCORE + result, VHRSystems.THU_NAM_VN);
                            break;
                        case VHRSystems.THU_SAU_ENG:
                            result = GARRERIAMain.ResourceManager.GetLocalizedText(formName + VHRSystems.CH_UNDERSCORE + result, VHRSystems.THU_SAU_VN);
                            break;
                        case VHRSystems.THU_BAY_ENG:
                            result = GARRERIAMain.ResourceManager.GetLocalizedText(formName + VHRSystems.CH_UNDERSCORE + result, VHRSystems.THU_BAY_VN);
                            break;
                        case VHRSystems.CHU_NHAT_ENG:
                            result = GARRERIAMain.ResourceManager.GetLocalizedText(formName + VHRSystems.CH_UNDERSCORE + result, VHRSystems.CHU_NHAT_VN);
                            break;
                    }
                }
            }
            int day = date.Day;
            // GridColumnHeaderCustomDraw parses the number back out of this caption, so the day
            // must stay first and CH_DASH must follow it.
            return day.ToString() + VHRSystems.CH_DASH + result;
        }


        /// <summary>
        /// Maps a dictionary table name to its list form type through the shared GetTypeDic
        /// factory.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Maps a dictionary table name to its edit-detail form type through GetTypeHRMDic.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        #endregion

        #region Private procedures and functions

        /// <summary>
        /// Runs after each successful load. It filters the grid to mEmployee_ID, refreshes
        /// summaries, narrows the data object's Day_Start and Day_End to ShiftDayInfo, passes the
        /// shift ID, and makes the grid read-only when Is_lock is true.
        /// </summary>
        private void UpdateDataSource()
        {
            try
            {
                this.grid.ViewGrid.ClearColumnsFilter();
                // Existing filters are cleared first so that only the employee filter applies. Its
                // text is FILTER_EMPLOYEE_ID, then the ID, then CH_QUOTE.
                grid.ViewGrid.Columns[HddFields.EMPLOYEE_ID].FilterInfo = new ColumnFilterInfo(
                    HddFields.FILTER_EMPLOYEE_ID + this.mEmployee_ID + VHRSystems.CH_QUOTE, this.mEmployee_ID, this.mEmployee_ID, ColumnFilterType.Custom);
                grid.ViewGrid.UpdateSummary();
                // Both ends become ShiftDayInfo after the load; the next LoadData resets them from
                // reportOptionTwo and reportPeriodDate before loading again.
                mHr_Shift_Plan_V3.Day_Start = ShiftDayInfo;
                mHr_Shift_Plan_V3.Day_End = ShiftDayInfo;
                mHr_Shift_Plan_V3.SHIFT_ID = this.mShift_ID_Edit;
                // Editable is set in both branches, so a reload where the data is no longer locked
                // makes the grid editable again.
                if (this.mHr_Shift_Plan_V3.Is_lock == true)
                {     
                    grid.ViewGrid.OptionsBehavior.Editable = false;
                }
                else
                {
                    grid.ViewGrid.OptionsBehavior.Editable = true;
                }
            }
            catch (Exception ex)
            {
                // Failures here are reported through the background exception path rather than
                // ERR0012.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }
      

        /// <summary>
        /// Clears the text of all twenty summary labels that UpdateSummaryRow fills, leaving their
        /// background colours as they were.
        /// </summary>
        private void BindLabel()
        {
            txtObserver.Text = string.Empty;
            txtUpDisciplinary.Text = string.Empty;
            txtWeekly_Holidays.Text = string.Empty;
            txtBereavenment.Text = string.Empty;
            txtTime_Leave_Of_Absence.Text = string.Empty;
            txtSick_Offday.Text = string.Empty;
            txt_MaternityLeave.Text = string.Empty;
            txtMarriageLeave.Text = string.Empty;
            txtLatetime.Text = string.Empty;
            txtOvertime_Weekday.Text = string.Empty;
            txtOvertime_Holiday.Text = string.Empty;
            txtHoliday_Annual.Text = string.Empty;
            txtHoliday_Other.Text = string.Empty;
            txtWork_Saturday.Text = string.Empty;
            txtWork_Weekly_Holidays.Text = string.Empty;
            txtWork_Holiday.Text = string.Empty;
            txtWork_Power_Off.Text = string.Empty;
            txtEmployee_Name.Text = string.Empty;
            txtNumOffDay.Text = string.Empty;
            txtAnnualLeave.Text = string.Empty;
        }

        /// <summary>
        /// Builds a legend table from the time-code rows plus any welfare-summary codes not found
        /// by key, then writes its rows into the twenty labels by position. Nothing changes when
        /// the time-code table is empty, even if welfare rows exist.
        /// </summary>
        private void UpdateSummaryRow()
        {
            try
            {
                int index = 0;
                if (mHr_Shift_Plan_V3.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE].Rows.Count > 0)
                {
                    // Copy then Clear keeps the time-code table's columns without its rows, giving
                    // an empty table of the same shape.
                    DataTable dtbl = mHr_Shift_Plan_V3.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE].Copy();
                    dtbl.TableName = HddFields.TABLE_NAME_SUMMARY;
                    // TIME_CODE becomes the key that Find checks welfare codes against. A
                    // duplicate code in the time-code table makes Rows.Add throw a
                    // ConstraintException, which the GARRERIAException handler does not catch.
                    dtbl.PrimaryKey = new DataColumn[] { dtbl.Columns[HddFields.TIME_CODE] };
                    dtbl.Clear();

                    foreach (DataRow drW in mHr_Shift_Plan_V3.DataSet.Tables[HddFields.TABLE_NAME_TIME_CODE].Rows)
                    {
                        DataRow nr = dtbl.NewRow();
                        nr[HddFields.TIME_CODE] = drW[HddFields.TIME_CODE];
                        nr[HddFields.TIME_NAME] = drW[HddFields.TIME_NAME];
                        nr[HddFields.FIELD_COLOR] = drW[HddFields.FIELD_COLOR];
                        // Label text is the name, then VHRSystems.NUMBER, then the code from the
                        // VHRSystems.TIME_CODE column, so a row named "Sick" with code "S" reads
                        // "Sick" + NUMBER + "S".
                        nr[VHRSystems.TIME_CODE] = drW[HddFields.TIME_NAME].ToString() + VHRSystems.NUMBER + drW[VHRSystems.TIME_CODE].ToString();
                        nr.EndEdit();  
                        dtbl.Rows.Add(nr);
                    }

                    foreach (DataRow drW in mHr_Shift_Plan_V3.DataSet.Tables[VHRSystems.TABLE_NAME_SUMMARY_WELFARE].Rows)
                    {
                        // Welfare rows whose TIME_CODE already finds a legend row are skipped, so
                        // they add no second entry.
                        if (dtbl.Rows.Find(drW[HddFields.TIME_CODE]) == null)
                        {
                            DataRow nr = dtbl.NewRow();
                            nr[HddFields.TIME_CODE] = drW[HddFields.TIME_CODE];
                            nr[HddFields.TIME_NAME] = drW[HddFields.TIME_NAME];
                            nr[HddFields.FIELD_COLOR] = drW[HddFields.FIELD_COLOR];
                            nr[VHRSystems.TIME_CODE] = drW[HddFields.TIME_NAME].ToString() + VHRSystems.NUMBER + drW[VHRSystems.TIME_CODE].ToString();
                            nr.EndEdit();
                            dtbl.Rows.Add(nr);
                        }
                    }

                    // Position decides the label: the first row goes to txtObserver, the second to
                    // txtUpDisciplinary, and so on up to the twentieth in txtAnnualLeave, whatever
                    // the label names say. Rows past the twentieth are not shown, and with fewer
                    // rows the remaining labels keep their text.
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        switch (index)
                        {
                            case 0:
                                txtObserver.Text = dr[VHRSystems.TIME_CODE].ToString();
                                // The cast throws if the colour is DBNull; only GARRERIAException
                                // is caught here.
                                txtObserver.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 1:
                                txtUpDisciplinary.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtUpDisciplinary.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 2:
                                txtWeekly_Holidays.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtWeekly_Holidays.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 3:
                                txtBereavenment.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtBereavenment.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 4:
                                txtTime_Leave_Of_Absence.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtTime_Leave_Of_Absence.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 5:
                                txtSick_Offday.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtSick_Offday.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 6:
                                txt_MaternityLeave.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txt_MaternityLeave.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 7:
                                txtMarriageLeave.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtMarriageLeave.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 8:
                                txtLatetime.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtLatetime.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 9:
                                txtOvertime_Weekday.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtOvertime_Weekday.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 10:
                                txtOvertime_Holiday.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtOvertime_Holiday.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 11:
                                txtHoliday_Annual.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtHoliday_Annual.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 12:
                                txtHoliday_Other.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtHoliday_Other.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 13:
                                txtWork_Saturday.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtWork_Saturday.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 14:
                                txtWork_Weekly_Holidays.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtWork_Weekly_Holidays.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 15:
                                txtWork_Holiday.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtWork_Holiday.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 16:
                                txtWork_Power_Off.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtWork_Power_Off.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 17:
                                txtEmployee_Name.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtEmployee_Name.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 18:
                                txtNumOffDay.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtNumOffDay.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                            case 19:
                                txtAnnualLeave.Text = dr[VHRSystems.TIME_CODE].ToString();
                                txtAnnualLeave.BackColor = Functions.String2Color((string)dr[HddFields.FIELD_COLOR]);
                                break;
                        }
                        // Advanced for every row, so index always equals the row's position in
                        // dtbl.
                        index++;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException is shown here; other exceptions leave the method and
                // reach the caller.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the twenty legend labels inside the bottom dock panel, laid out in four columns of
        /// five.
        /// </summary>
        private GARRERIAShadowPanel pnlSummary;
        private GARRERIALabel txtObserver;
        private GARRERIALabel txtWork_Weekly_Holidays;
        private GARRERIALabel txtWork_Saturday;
        private GARRERIALabel txtHoliday_Other;
        private GARRERIALabel txtHoliday_Annual;
        private GARRERIALabel txtOvertime_Holiday;
        private GARRERIALabel txtOvertime_Weekday;
        private GARRERIALabel txtLatetime;
        private GARRERIALabel txtMarriageLeave;
        private GARRERIALabel txt_MaternityLeave;
        private GARRERIALabel txtSick_Offday;
        private GARRERIALabel txtTime_Leave_Of_Absence;
        private GARRERIALabel txtBereavenment;
        private GARRERIALabel txtWeekly_Holidays;
        private GARRERIALabel txtUpDisciplinary;
        private GARRERIALabel txtAnnualLeave;
        private GARRERIALabel txtNumOffDay;
        private GARRERIALabel txtEmployee_Name;
        private GARRERIALabel txtWork_Power_Off;
        private GARRERIALabel txtWork_Holiday;
        private GARRERIADockPanelControl dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        /// <summary>
        /// Set as the grid's context menu in LoadLayout; its single item runs
        /// ctmUpdateColumnValue_Click.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem ctmUpdateColumnValue;

        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip, then lets the base form
        /// dispose the rest.
        /// </summary>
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
        /// Creates the summary dock panel, docked at the bottom with the legend labels, and the
        /// context menu whose item Name is VHRSystems.CTM_UPDATE_COLUMN_VALUE, the value the click
        /// handler checks. It also resizes the groupGrid, groupBox and groupTop containers from the
        /// base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Shift_Plan_With_Day_V3));
            this.pnlSummary = new GARRERIAShadowPanel();
            this.txtAnnualLeave = new GARRERIALabel();
            this.txtNumOffDay = new GARRERIALabel();
            this.txtEmployee_Name = new GARRERIALabel();
            this.txtWork_Power_Off = new GARRERIALabel();
            this.txtWork_Holiday = new GARRERIALabel();
            this.txtWork_Weekly_Holidays = new GARRERIALabel();
            this.txtWork_Saturday = new GARRERIALabel();
            this.txtHoliday_Other = new GARRERIALabel();
            this.txtHoliday_Annual = new GARRERIALabel();
            this.txtOvertime_Holiday = new GARRERIALabel();
            this.txtOvertime_Weekday = new GARRERIALabel();
            this.txtLatetime = new GARRERIALabel();
            this.txtMarriageLeave = new GARRERIALabel();
            this.txt_MaternityLeave = new GARRERIALabel();
            this.txtSick_Offday = new GARRERIALabel();
            this.txtTime_Leave_Of_Absence = new GARRERIALabel();
            this.txtBereavenment = new GARRERIALabel();
            this.txtWeekly_Holidays = new GARRERIALabel();
            this.txtUpDisciplinary = new GARRERIALabel();
            this.txtObserver = new GARRERIALabel();
            this.dockManager = new GARRERIADockPanelControl();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.ctmUpdateColumnValue = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSummary)).BeginInit();
            this.pnlSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 64);
            this.groupGrid.Size = new System.Drawing.Size(1000, 336);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.BorderStyle = BorderStyles.NoBorder;
            this.groupBox.Dock = DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 400);
            this.groupBox.Size = new System.Drawing.Size(1000, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1000, 5);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1000, 64);
            // 
            // pnlSummary
            // 
            this.pnlSummary.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSummary.Appearance.Options.UseBackColor = true;
            this.pnlSummary.BorderColor = System.Drawing.Color.Empty;
            this.pnlSummary.BorderStyle = BorderStyles.NoBorder;
            this.pnlSummary.Controls.Add(this.txtAnnualLeave);
            this.pnlSummary.Controls.Add(this.txtNumOffDay);
            this.pnlSummary.Controls.Add(this.txtEmployee_Name);
            this.pnlSummary.Controls.Add(this.txtWork_Power_Off);
            this.pnlSummary.Controls.Add(this.txtWork_Holiday);
            this.pnlSummary.Controls.Add(this.txtWork_Weekly_Holidays);
            this.pnlSummary.Controls.Add(this.txtWork_Saturday);
            this.pnlSummary.Controls.Add(this.txtHoliday_Other);
            this.pnlSummary.Controls.Add(this.txtHoliday_Annual);
            this.pnlSummary.Controls.Add(this.txtOvertime_Holiday);
            this.pnlSummary.Controls.Add(this.txtOvertime_Weekday);
            this.pnlSummary.Controls.Add(this.txtLatetime);
            this.pnlSummary.Controls.Add(this.txtMarriageLeave);
            this.pnlSummary.Controls.Add(this.txt_MaternityLeave);
            this.pnlSummary.Controls.Add(this.txtSick_Offday);
            this.pnlSummary.Controls.Add(this.txtTime_Leave_Of_Absence);
            this.pnlSummary.Controls.Add(this.txtBereavenment);
            this.pnlSummary.Controls.Add(this.txtWeekly_Holidays);
            this.pnlSummary.Controls.Add(this.txtUpDisciplinary);
            this.pnlSummary.Controls.Add(this.txtObserver);
            this.pnlSummary.Dock = DockStyle.Fill;
            this.pnlSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.NoBorderColor = true;
            this.pnlSummary.ShowCaption = false;
            this.pnlSummary.Size = new System.Drawing.Size(992, 133);
            this.pnlSummary.SkinBackColor = System.Drawing.SystemColors.Control;
            this.pnlSummary.TabIndex = 0;
            // 
            // txtAnnualLeave
            // 
            this.txtAnnualLeave.AutoSize = true;
            this.txtAnnualLeave.HelpText = "";
            this.txtAnnualLeave.Location = new System.Drawing.Point(747, 106);
            this.txtAnnualLeave.Name = "txtAnnualLeave";
            this.txtAnnualLeave.Size = new System.Drawing.Size(0, 13);
            this.txtAnnualLeave.TabIndex = 19;
            // 
            // txtNumOffDay
            // 
            this.txtNumOffDay.AutoSize = true;
            this.txtNumOffDay.HelpText = "";
            this.txtNumOffDay.Location = new System.Drawing.Point(747, 82);
            this.txtNumOffDay.Name = "txtNumOffDay";
            this.txtNumOffDay.Size = new System.Drawing.Size(0, 13);
            this.txtNumOffDay.TabIndex = 18;
            // 
            // txtEmployee_Name
            // 
            this.txtEmployee_Name.AutoSize = true;
            this.txtEmployee_Name.HelpText = "";
            this.txtEmployee_Name.Location = new System.Drawing.Point(747, 58);
            this.txtEmployee_Name.Name = "txtEmployee_Name";
            this.txtEmployee_Name.Size = new System.Drawing.Size(0, 13);
            this.txtEmployee_Name.TabIndex = 17;
            // 
            // txtWork_Power_Off
            // 
            this.txtWork_Power_Off.AutoSize = true;
            this.txtWork_Power_Off.HelpText = "";
            this.txtWork_Power_Off.Location = new System.Drawing.Point(747, 34);
            this.txtWork_Power_Off.Name = "txtWork_Power_Off";
            this.txtWork_Power_Off.Size = new System.Drawing.Size(0, 13);
            this.txtWork_Power_Off.TabIndex = 16;
            // 
            // txtWork_Holiday
            // 
            this.txtWork_Holiday.AutoSize = true;
            this.txtWork_Holiday.HelpText = "";
            this.txtWork_Holiday.Location = new System.Drawing.Point(747, 10);
            this.txtWork_Holiday.Name = "txtWork_Holiday";
            this.txtWork_Holiday.Size = new System.Drawing.Size(0, 13);
            this.txtWork_Holiday.TabIndex = 15;
            // 
            // txtWork_Weekly_Holidays
            // 
            this.txtWork_Weekly_Holidays.AutoSize = true;
            this.txtWork_Weekly_Holidays.HelpText = "";
            this.txtWork_Weekly_Holidays.Location = new System.Drawing.Point(502, 106);
            this.txtWork_Weekly_Holidays.Name = "txtWork_Weekly_Holidays";
            this.txtWork_Weekly_Holidays.Size = new System.Drawing.Size(0, 13);
            this.txtWork_Weekly_Holidays.TabIndex = 14;
            // 
            // txtWork_Saturday
            // 
            this.txtWork_Saturday.AutoSize = true;
            this.txtWork_Saturday.HelpText = "";
            this.txtWork_Saturday.Location = new System.Drawing.Point(502, 82);
            this.txtWork_Saturday.Name = "txtWork_Saturday";
            this.txtWork_Saturday.Size = new System.Drawing.Size(0, 13);
            this.txtWork_Saturday.TabIndex = 13;
            // 
            // txtHoliday_Other
            // 
            this.txtHoliday_Other.AutoSize = true;
            this.txtHoliday_Other.HelpText = "";
            this.txtHoliday_Other.Location = new System.Drawing.Point(502, 58);
            this.txtHoliday_Other.Name = "txtHoliday_Other";
            this.txtHoliday_Other.Size = new System.Drawing.Size(0, 13);
            this.txtHoliday_Other.TabIndex = 12;
            // 
            // txtHoliday_Annual
            // 
            this.txtHoliday_Annual.AutoSize = true;
            this.txtHoliday_Annual.HelpText = "";
            this.txtHoliday_Annual.Location = new System.Drawing.Point(502, 34);
            this.txtHoliday_Annual.Name = "txtHoliday_Annual";
            this.txtHoliday_Annual.Size = new System.Drawing.Size(0, 13);
            this.txtHoliday_Annual.TabIndex = 11;
            // 
            // txtOvertime_Holiday
            // 
            this.txtOvertime_Holiday.AutoSize = true;
            this.txtOvertime_Holiday.HelpText = "";
            this.txtOvertime_Holiday.Location = new System.Drawing.Point(502, 10);
            this.txtOvertime_Holiday.Name = "txtOvertime_Holiday";
            this.txtOvertime_Holiday.Size = new System.Drawing.Size(0, 13);
            this.txtOvertime_Holiday.TabIndex = 10;
            // 
            // txtOvertime_Weekday
            // 
            this.txtOvertime_Weekday.AutoSize = true;
            this.txtOvertime_Weekday.HelpText = "";
            this.txtOvertime_Weekday.Location = new System.Drawing.Point(257, 106);
            this.txtOvertime_Weekday.Name = "txtOvertime_Weekday";
            this.txtOvertime_Weekday.Size = new System.Drawing.Size(0, 13);
            this.txtOvertime_Weekday.TabIndex = 9;
            // 
            // txtLatetime
            // 
            this.txtLatetime.AutoSize = true;
            this.txtLatetime.HelpText = "";
            this.txtLatetime.Location = new System.Drawing.Point(257, 82);
            this.txtLatetime.Name = "txtLatetime";
            this.txtLatetime.Size = new System.Drawing.Size(0, 13);
            this.txtLatetime.TabIndex = 8;
            // 
            // txtMarriageLeave
            // 
            this.txtMarriageLeave.AutoSize = true;
            this.txtMarriageLeave.HelpText = "";
            this.txtMarriageLeave.Location = new System.Drawing.Point(257, 58);
            this.txtMarriageLeave.Name = "txtMarriageLeave";
            this.txtMarriageLeave.Size = new System.Drawing.Size(0, 13);
            this.txtMarriageLeave.TabIndex = 7;
            // 
            // txt_MaternityLeave
            // 
            this.txt_MaternityLeave.AutoSize = true;
            this.txt_MaternityLeave.HelpText = "";
            this.txt_MaternityLeave.Location = new System.Drawing.Point(257, 34);
            this.txt_MaternityLeave.Name = "txt_MaternityLeave";
            this.txt_MaternityLeave.Size = new System.Drawing.Size(0, 13);
            this.txt_MaternityLeave.TabIndex = 6;
            // 
            // txtSick_Offday
            // 
            this.txtSick_Offday.AutoSize = true;
            this.txtSick_Offday.HelpText = "";
            this.txtSick_Offday.Location = new System.Drawing.Point(257, 10);
            this.txtSick_Offday.Name = "txtSick_Offday";
            this.txtSick_Offday.Size = new System.Drawing.Size(0, 13);
            this.txtSick_Offday.TabIndex = 5;
            // 
            // txtTime_Leave_Of_Absence
            // 
            this.txtTime_Leave_Of_Absence.AutoSize = true;
            this.txtTime_Leave_Of_Absence.HelpText = "";
            this.txtTime_Leave_Of_Absence.Location = new System.Drawing.Point(12, 106);
            this.txtTime_Leave_Of_Absence.Name = "txtTime_Leave_Of_Absence";
            this.txtTime_Leave_Of_Absence.Size = new System.Drawing.Size(0, 13);
            this.txtTime_Leave_Of_Absence.TabIndex = 4;
            // 
            // txtBereavenment
            // 
            this.txtBereavenment.AutoSize = true;
            this.txtBereavenment.HelpText = "";
            this.txtBereavenment.Location = new System.Drawing.Point(12, 82);
            this.txtBereavenment.Name = "txtBereavenment";
            this.txtBereavenment.Size = new System.Drawing.Size(0, 13);
            this.txtBereavenment.TabIndex = 3;
            // 
            // txtWeekly_Holidays
            // 
            this.txtWeekly_Holidays.AutoSize = true;
            this.txtWeekly_Holidays.HelpText = "";
            this.txtWeekly_Holidays.Location = new System.Drawing.Point(12, 58);
            this.txtWeekly_Holidays.Name = "txtWeekly_Holidays";
            this.txtWeekly_Holidays.Size = new System.Drawing.Size(0, 13);
            this.txtWeekly_Holidays.TabIndex = 2;
            // 
            // txtUpDisciplinary
            // 
            this.txtUpDisciplinary.AutoSize = true;
            this.txtUpDisciplinary.HelpText = "";
            this.txtUpDisciplinary.Location = new System.Drawing.Point(12, 34);
            this.txtUpDisciplinary.Name = "txtUpDisciplinary";
            this.txtUpDisciplinary.Size = new System.Drawing.Size(0, 13);
            this.txtUpDisciplinary.TabIndex = 1;
            // 
            // txtObserver
            // 
            this.txtObserver.AutoSize = true;
            this.txtObserver.HelpText = "";
            this.txtObserver.Location = new System.Drawing.Point(12, 10);
            this.txtObserver.Name = "txtObserver";
            this.txtObserver.Size = new System.Drawing.Size(0, 13);
            this.txtObserver.TabIndex = 0;
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanel1.FloatSize = new System.Drawing.Size(200, 200);
            this.dockPanel1.FloatVertical = true;
            this.dockPanel1.ID = new System.Guid("3f2b8c6e-5a41-4d7e-9c10-6b2e7d4a9f01");
            this.dockPanel1.Location = new System.Drawing.Point(0, 440);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 160);
            this.dockPanel1.RightToLeft = RightToLeft.No;
            this.dockPanel1.Size = new System.Drawing.Size(1000, 160);
            this.dockPanel1.Text = "Summary";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.pnlSummary);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 23);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(992, 133);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.ctmUpdateColumnValue});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(190, 26);
            // 
            // ctmUpdateColumnValue
            // 
            this.ctmUpdateColumnValue.Image = ((System.Drawing.Image)(resources.GetObject("ctmUpdateColumnValue.Image")));
            this.ctmUpdateColumnValue.Name = VHRSystems.CTM_UPDATE_COLUMN_VALUE;
            this.ctmUpdateColumnValue.Size = new System.Drawing.Size(189, 22);
            this.ctmUpdateColumnValue.Tag = "UpdateColumnValue";
            this.ctmUpdateColumnValue.Text = "Update column value";
            this.ctmUpdateColumnValue.Click += new System.EventHandler(this.ctmUpdateColumnValue_Click);
            // 
            // FrmHr_Shift_Plan_With_Day_V3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.dockPanel1);
            this.Name = "FrmHr_Shift_Plan_With_Day_V3";
            this.Text = "FrmHr_Shift_Plan_With_Day_V3";
            this.Controls.SetChildIndex(this.dockPanel1, 0);
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSummary)).EndInit();
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
    
}
