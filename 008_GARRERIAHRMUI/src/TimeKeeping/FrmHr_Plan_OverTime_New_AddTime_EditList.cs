/*
 * Lets a user pick a date range and view (time in or time out), flag overtime timesheet rows, and
 * submit the flagged rows to have time added. The grid and a department tree are both fed from the
 * business object held in DataObject, which LoadData creates on its first call and reloads on
 * later calls with the current dates, work type and view flag. Changing the period or the view
 * radio buttons updates those shared fields before the next load, and the period handler also
 * limits the date editors to the period. The context menu writes one value into a column across
 * selected rows. The Add time button copies the rows whose changedData or changedTime flag is 1
 * into TblOTAddTime and passes that table to the business object's AddTime.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareUI.HRM;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Edit-list form over overtime timesheet rows, with a department tree beside the grid and a
    /// top panel holding the period, the date range, the view choice and the Add time button.
    /// </summary>
    public class FrmHr_Plan_OverTime_New_AddTime_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Start of the range that LoadData passes to the business object; set by the constructor,
        /// InitDateRanges and cboPeriod_ComboChange.
        /// </summary>
        private DateTime _start_date = DateTime.Today;
        private DateTime _end_date = DateTime.Today;
        /// <summary>
        /// Work type filter passed on each reload; it is set only by the constructor.
        /// </summary>
        private string _timeWorkTypeId = String.Empty;
        /// <summary>
        /// True for the time-in view and false for the time-out view; the radio handlers set it and
        /// LoadData passes it on as IsViewTimeIn.
        /// </summary>
        private bool _isViewTimeIn = true;

        /// <summary>
        /// Replaced by btnAddTime_Click with the flagged rows plus a user_id column, and passed to
        /// AddTime.
        /// </summary>
        public DataTable TblOTAddTime;
        /// <summary>
        /// Same object as DataObject, typed so its overtime members can be reached without a cast;
        /// assigned when LoadData first creates DataObject.
        /// </summary>
        private Hr_Plan_OverTime_New_AddTime _blTimesheetOT = null;
        private IContainer components;
        private GARRERIADateCom dtpTo;
        private GARRERIADateCom dtpFrom;
        private GARRERIASingleComboCom cboPeriod;
        private ContextMenuStrip cmnuGrid;
        private ToolStripMenuItem mnuChangedData;
        private GARRERIAButton btnAddTime;
        private GARRERIAShadowPanel pnlView;
        private GARRERIARadioButton radView_ShowOut;
        private GARRERIARadioButton radView_ShowIn;

        public FrmHr_Plan_OverTime_New_AddTime_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are set before InitializeComponent, and InitDateRanges runs after it because
        /// it needs the combo and date editors. LoadData runs before BindTreeList because its first
        /// call is what creates DataObject, whose department table the tree binds to. The first
        /// tree node gets focus only when the tree has nodes, so an empty department table leaves
        /// nothing focused.
        /// </summary>
        public FrmHr_Plan_OverTime_New_AddTime_EditList(GARRERIAMain garreRiaMain, DateTime start_date, DateTime end_date, string timeWorkTypeId)
            : base(garreRiaMain)
        {
            MdiParent = GARRERIA.Base.Business.FrmMain.Instance;
            _timeWorkTypeId = timeWorkTypeId;
            // The tree and the grid are related through the department id, and parentId gives the
            // tree its hierarchy.
            RelTreeListIdField = Hr_Department_InfoSchema.depId.ColumnName;
            RelGridIdField = Hr_Department_InfoSchema.depId.ColumnName;
            ParentRelGridIdField = Hr_Department_InfoSchema.parentId.ColumnName;
            _start_date = start_date;
            _end_date = end_date;
            InitializeComponent();
            ShowTreeList = true;
            ContextMenuStrip = cmnuGrid;
            ShowContextMenu = true;
            InitDateRanges(start_date, end_date);
            LoadData();
            BindTreeList();
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }
            ConfigTreeList();
            LoadLayout();
            ConfigGrid();
        }

        /// <summary>
        /// On the first call this only creates the business object and keeps a typed reference to
        /// it, then returns without pushing any filter. Each later call copies the work type, dates
        /// and view flag into the object before it reloads, so any of those fields changed
        /// beforehand takes effect.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Plan_OverTime_New_AddTime(GARRERIAMain, false);
                _blTimesheetOT = (Hr_Plan_OverTime_New_AddTime)DataObject;
                return;
            }
            _blTimesheetOT.timeWorkTypeId = _timeWorkTypeId;
            _blTimesheetOT.Start_Date = _start_date;
            _blTimesheetOT.End_Date = _end_date;
            _blTimesheetOT.IsViewTimeIn = _isViewTimeIn;
            _blTimesheetOT.LoadData();
        }

        /// <summary>
        /// Registers a display format for each column, then binds the grid and attaches the cell
        /// styling handler. Both flag columns are check columns, the clock columns show only HH:mm,
        /// the old in/out columns show the full date and time, and the durations show two decimals.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.changedData.ColumnName));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.changedTime.ColumnName));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.time_work_type_id.ColumnName), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.work_date.ColumnName), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.OTBill_Date.ColumnName), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.timeIn_New.ColumnName), "HH:mm");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.timeOUT_New.ColumnName), "HH:mm");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.duration.ColumnName), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.changedDuration.ColumnName), 2);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.emp_id.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.user_id.ColumnName), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.workdate.ColumnName), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.time_work_code.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.time_work_name.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.base1_code.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.changedType.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.emp_code.ColumnName), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.IS_PUNISH_DISCIPLINE.ColumnName));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.NOT_CALC_TIMEWORK_AFTER_PUNISH.ColumnName));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.NOT_CALC_TIMEWORK_AFTER_RESIGN.ColumnName));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.emp_last_name.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.emp_first_name.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.empName.ColumnName), true, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.oldIn.ColumnName), "dd/MM/yyyy HH:mm");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.oldOut.ColumnName), "dd/MM/yyyy HH:mm");
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.duration_OT.ColumnName), 2);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.changedDesc.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.base_code.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.base_name.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Department_InfoSchema.depId.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Department_InfoSchema.depCode.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.user_name.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Department_InfoSchema.parentId.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Department_InfoSchema.depName.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.hrm_shift_code.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.hrm_shift_name.ColumnName), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.changedUser.ColumnName), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.duration_In.ColumnName), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_OverTime_NewSchema.duration_Out.ColumnName), 2);
            grid.BindData();
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
        }

        /// <summary>
        /// Paints a changedData or changedTime cell red when its value converts to 1. Example: a
        /// row with changedData = 1 shows a red checkbox cell, while 0 leaves the cell's default
        /// colour.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only row handles of zero or more are styled, because DevExpress uses negative
                // handles for group rows and other rows that are not data rows.
                if (e.RowHandle >= 0)
                {
                    if (ValidateFunctions.FuncValidateField(e.Column.FieldName, Hr_Plan_OverTime_NewSchema.changedData.ColumnName)
                        || ValidateFunctions.FuncValidateField(e.Column.FieldName, Hr_Plan_OverTime_NewSchema.changedTime.ColumnName))
                    {
                        if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, e.Column.FieldName)) == 1)
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here, such as a value that cannot convert to a short, goes to the
                // exception manager instead of leaving the paint event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// The toolbar offers only Save and Edit. The three date and period selectors are made
        /// editable, and every grid column is locked except changedData, changedTime and
        /// changedDesc. mnuChangedData_Click checks the same AllowEdit flag, so this list also
        /// controls which columns the Set value menu can fill.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.NewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveVisible = BarItemVisibility.Always;
            base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
            base.ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            base.ToolBar.EditVisible = BarItemVisibility.Always;
            base.ToolBar.DeleteVisible = BarItemVisibility.Never;
            dtpFrom.DateTime.Properties.ReadOnly = false;
            dtpTo.DateTime.Properties.ReadOnly = false;
            cboPeriod.ComboBox.Properties.ReadOnly = false;
            foreach (GridColumn gridColumn in grid.ViewGrid.Columns)
            {
                if (ValidateFunctions.FuncValidateField(gridColumn.FieldName, Hr_Plan_OverTime_NewSchema.changedData.ColumnName)
                    || ValidateFunctions.FuncValidateField(gridColumn.FieldName, Hr_Plan_OverTime_NewSchema.changedTime.ColumnName)
                    || ValidateFunctions.FuncValidateField(gridColumn.FieldName, Hr_Plan_OverTime_NewSchema.changedDesc.ColumnName))
                {
                    gridColumn.OptionsColumn.AllowEdit = true;
                }
                else
                {
                    gridColumn.OptionsColumn.AllowEdit = false;
                }
            }
            // Puts the grid in the same state as the time-in view that radView_ShowIn starts
            // checked with: changedData shown first and changedTime hidden.
            grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedData.ColumnName].Visible = true;
            grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedData.ColumnName].VisibleIndex = 0;
            grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedTime.ColumnName].Visible = false;
        }

        /// <summary>
        /// Builds the department tree from the DataSet's Hr_Department_Info table, with depId as
        /// key and depName as the displayed text.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables["Hr_Department_Info"], Hr_Department_InfoSchema.depId.ColumnName, Hr_Department_InfoSchema.depName.ColumnName);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Department_InfoSchema.depId.ColumnName), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Department_InfoSchema.depName.ColumnName), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Department_InfoSchema.depCode.ColumnName), true);
            treeList.BindData();
        }

        /// <summary>
        /// Loads the month periods and selects the first one that contains start_date, with both
        /// ends inclusive. Example: a start of the 15th selects the period running from the 1st to
        /// the 31st of that month. When no period contains it, the first item is selected.
        /// </summary>
        private void InitDateRanges(DateTime start_date, DateTime end_date)
        {
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth_PR(base.GARRERIAMain, false);
            cboPeriod.Set(periods);
            for (int i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod reportPeriod = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
                if (reportPeriod.DayStart.CompareTo(start_date) <= 0 && reportPeriod.DayEnd.CompareTo(start_date) >= 0)
                {
                    cboPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
            if (cboPeriod.ComboBox.SelectedIndex < 0)
            {
                cboPeriod.ComboBox.SelectedIndex = 0;
            }
            // These lines run after the period is chosen, so the caller's own dates end up in the
            // editors and fields even if the selection raised cboPeriod_ComboChange and it wrote
            // the period bounds there.
            dtpFrom.DateTime.EditValue = start_date;
            dtpTo.DateTime.EditValue = end_date;
            _start_date = start_date;
            _end_date = end_date;
        }

        /// <summary>
        /// Clamps both ends of the chosen period to the server's current date, stores them as the
        /// range, and limits both date editors to that range. Example: with a period from the 1st
        /// to the 31st and a server date of the 20th, the range becomes the 1st to the 20th. A
        /// period that lies wholly in the future collapses to the server date alone. The clamped
        /// dates are written into the ReportPeriod item itself, so they stay in that combo entry.
        /// Only GARRERIAException is caught here.
        /// </summary>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                DateTime shortDateTimeServer = Functions.GetShortDateTimeServer(GARRERIAMain);
                ReportPeriod reportPeriod = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                if (reportPeriod.DayEnd.CompareTo(shortDateTimeServer) > 0)
                {
                    reportPeriod.DayEnd = shortDateTimeServer;
                }
                if (reportPeriod.DayStart.CompareTo(shortDateTimeServer) > 0)
                {
                    reportPeriod.DayStart = shortDateTimeServer;
                }
                _start_date = reportPeriod.DayStart;
                _end_date = reportPeriod.DayEnd;
                dtpFrom.DateTime.Properties.MaxValue = reportPeriod.DayEnd;
                dtpFrom.DateTime.Properties.MinValue = reportPeriod.DayStart;
                dtpFrom.DateTime.EditValue = _start_date;
                dtpTo.DateTime.Properties.MaxValue = reportPeriod.DayEnd;
                dtpTo.DateTime.Properties.MinValue = reportPeriod.DayStart;
                dtpTo.DateTime.EditValue = _end_date;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Accepts all pending changes in the DataSet, so every row is marked Unchanged before the
        /// base check runs.
        /// </summary>
        protected override ChangedStatus CheckChanged()
        {
            base.DataObject.DataSet.AcceptChanges();
            return base.CheckChanged();
        }

        /// <summary>
        /// Writes one value, taken from FrmAdd_Value_Column, into the current column of every
        /// selected data row. The menu item's Name is the changedNumber column name, set in
        /// InitializeComponent, which is what the first check matches. A column with AllowEdit off
        /// gets an error message, and the edit permission check runs before any row is collected.
        /// </summary>
        private void mnuChangedData_Click(object sender, EventArgs e)
        {
            try
            {
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
                string currentColumnName = grid.CurrentColumnName;
                bool allowEdit = grid.ViewGrid.Columns[currentColumnName].OptionsColumn.AllowEdit;
                if (ValidateFunctions.FuncValidateField(toolStripMenuItem.Name, Hr_Plan_OverTime_NewSchema.changedNumber.ColumnName))
                {
                    if (allowEdit)
                    {
                        CheckSecurityBussiess(DataAction.EditAction);
                        if (selectedRows.Length > 0)
                        {
                            ArrayList pickedRows = new ArrayList();
                            // Negative handles belong to group rows, which have no DataRow, so
                            // they are skipped.
                            for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (selectedRows[i] >= 0)
                                {
                                    pickedRows.Add(grid.ViewGrid.GetDataRow(selectedRows[i]));
                                }
                            }
                            // The DataRows are collected before the dialog opens, so the value is
                            // written to the rows that were selected when the menu was clicked.
                            GridColumn gridColumn = grid.ViewGrid.Columns[currentColumnName];
                            FrmAdd_Value_Column frmAdd_Value_Column = new FrmAdd_Value_Column(base.GARRERIAMain, gridColumn);
                            frmAdd_Value_Column.ShowDialog();
                            if (frmAdd_Value_Column.DialogResult == DialogResult.OK)
                            {
                                try
                                {
                                    // BeginUpdate stops the grid from redrawing once per row, and
                                    // the finally block calls EndUpdate even if a write throws.
                                    grid.ViewGrid.BeginUpdate();
                                    for (int j = 0; j < pickedRows.Count; j++)
                                    {
                                        DataRow selectedRow = (DataRow)pickedRows[j];
                                        selectedRow[currentColumnName] = frmAdd_Value_Column.value;
                                        selectedRow.EndEdit();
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
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_CommEdit_RecordReadOnly", "This column cannot be edited."));
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex2)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex2.ToString());
            }
        }

        /// <summary>
        /// Copies the grid's table and keeps only rows whose changedData or changedTime is 1. Each
        /// kept row is projected into an anonymous record, where changedNumber reads from
        /// duration_OT. The records become TblOTAddTime with a user_id column added, and after the
        /// user confirms, the table goes to AddTime. When AddTime returns false, its notOK text is
        /// shown in the error message.
        /// </summary>
        private void btnAddTime_Click(object sender, EventArgs e)
        {
            try
            {
                // The query is deferred, so it reads this copy only when ToDataTable enumerates
                // it, and edits made to the grid in the meantime do not change it.
                EnumerableRowCollection<DataRow> enumerableRowCollection = DataObject.DataTable.Copy().AsEnumerable();
                var query = from row in enumerableRowCollection
                            where row.Field<short>(Hr_Plan_OverTime_NewSchema.changedData.ColumnName) == 1 || row.Field<short>(Hr_Plan_OverTime_NewSchema.changedTime.ColumnName) == 1
                            select new
                            {
                                changedData = row.Field<short>(Hr_Plan_OverTime_NewSchema.changedData.ColumnName),
                                changedTime = row.Field<short>(Hr_Plan_OverTime_NewSchema.changedTime.ColumnName),
                                time_work_type_id = row.Field<string>(Hr_Plan_OverTime_NewSchema.time_work_type_id.ColumnName),
                                timeIn_New = row.Field<DateTime>(Hr_Plan_OverTime_NewSchema.timeIn_New.ColumnName),
                                timeOUT_New = row.Field<DateTime>(Hr_Plan_OverTime_NewSchema.timeOUT_New.ColumnName),
                                work_date = row.Field<DateTime>(Hr_Plan_OverTime_NewSchema.work_date.ColumnName),
                                changedNumber = row.Field<int>(Hr_Plan_OverTime_NewSchema.duration_OT.ColumnName),
                                changedDesc = row.Field<string>(Hr_Plan_OverTime_NewSchema.changedDesc.ColumnName),
                                oldIn = row.Field<DateTime>(Hr_Plan_OverTime_NewSchema.oldIn.ColumnName),
                                oldOut = row.Field<DateTime>(Hr_Plan_OverTime_NewSchema.oldOut.ColumnName)
                            };
                if (TblOTAddTime != null)
                {
                    TblOTAddTime.Clear();
                }
                TblOTAddTime = ToDataTable(query);
                // The new column's default value is the logged-in user's ID.
                DataColumn column = new DataColumn(Hr_Plan_OverTime_NewSchema.user_id.ColumnName, Type.GetType("System.String"))
                {
                    DefaultValue = base.GARRERIAMain.UserInfo.UserID
                };
                TblOTAddTime.Columns.Add(column);
                string notOK = string.Empty;
                // With no flagged rows, no confirmation or AddTime call happens and an error
                // message is shown instead.
                if (TblOTAddTime.Rows.Count > 0)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_TimeSheetEdit_ConfirmationAddingTimeMess", "Do you want to add the time for the marked rows?")) == DialogResult.Yes)
                    {
                        WaitDialogShow(base.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_TimeWorkTimeSheet_Waitting_AddingTime", "Adding time, please wait..."), "", 1, 1);
                        if (_blTimesheetOT.AddTime(TblOTAddTime, ref notOK))
                        {
                            WaitDialogHide();
                            GARRERIAMessageBox.ShowInfoMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_TimeWorkTimeSheet_AddingTimeSucess", "The time was added successfully."));
                            // Setting DialogResult to OK is how success is reported to whatever
                            // opened this form.
                            base.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            WaitDialogHide();
                            GARRERIAMessageBox.ShowErrorMessage(String.Format(base.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_TimeWorkTimeSheet_AddingTimeErr", "The time could not be added: {0}"), notOK));
                        }

                    }
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_TimeWorkTimeSheet_AddingTimeEmpty", "No rows are marked for adding time."));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The wait dialog is hidden here as well as in each branch, so it closes even when
                // AddTime throws.
                WaitDialogHide();
            }
        }

        /// <summary>
        /// Builds a DataTable with one column per public property of T, named and typed after the
        /// property, and one row per item. Columns and row values are read from the same props
        /// array, so they line up in the same order. An empty sequence gives a table with columns
        /// and no rows.
        /// </summary>
        private DataTable ToDataTable<T>(IEnumerable<T> items)
        {
            var tb = new DataTable();

            PropertyInfo[] props = typeof(T).GetProperties();

            tb.Columns.AddRange((from prop in props
                                 select new DataColumn(prop.Name, prop.PropertyType)).ToArray());

            items.ToList().ForEach(i => tb.Rows.Add(props.Select(prop => prop.GetValue(i, null)).ToArray()));

            return tb;
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged when the choice switches, and each handler acts
        /// only when its own button is checked, so one switch causes one reload. This view shows
        /// changedData first and hides changedTime, then reloads with IsViewTimeIn true.
        /// </summary>
        private void radView_ShowIn_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radView_ShowIn.Checked)
                {
                    _isViewTimeIn = true;
                    grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedData.ColumnName].Visible = true;
                    grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedData.ColumnName].VisibleIndex = 0;
                    grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedTime.ColumnName].Visible = false;
                    LoadData();        
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The reverse of the time-in view: changedData is hidden, changedTime is moved to the
        /// front and shown, and the data reloads with IsViewTimeIn false.
        /// </summary>
        private void radView_ShowOut_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (radView_ShowOut.Checked)
                {
                    _isViewTimeIn = false;
                    grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedData.ColumnName].Visible = false;
                    grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedTime.ColumnName].VisibleIndex = 0;
                    grid.ViewGrid.Columns[Hr_Plan_OverTime_NewSchema.changedTime.ColumnName].Visible = true;
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, and then the
        /// base form.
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
        /// Builds the top panel with the period combo, the from and to dates, the view radio
        /// buttons and the Add time button. It also wires every event handler except the grid cell
        /// styling, which BindGrid attaches. The Set value menu item is named after the
        /// changedNumber column so that mnuChangedData_Click can recognise it, and the time-in
        /// radio button starts checked, which matches the initial value of _isViewTimeIn.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmHr_Plan_OverTime_New_AddTime_EditList));
            dtpTo = new GARRERIADateCom();
            dtpFrom = new GARRERIADateCom();
            cboPeriod = new GARRERIASingleComboCom();
            cmnuGrid = new ContextMenuStrip(components);
            mnuChangedData = new ToolStripMenuItem();
            btnAddTime = new GARRERIAButton();
            pnlView = new GARRERIAShadowPanel();
            radView_ShowIn = new GARRERIARadioButton();
            radView_ShowOut = new GARRERIARadioButton();
            ((ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            ((ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            cmnuGrid.SuspendLayout();
            ((ISupportInitialize)pnlView).BeginInit();
            pnlView.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Location = new Point(0, 96);
            groupGrid.Margin = new Padding(4, 4, 4, 4);
            groupGrid.Size = new Size(1100, 460);
            // 
            // groupBox
            // 
            groupBox.BorderStyle = BorderStyles.NoBorder;
            groupBox.Location = new Point(0, 556);
            groupBox.Margin = new Padding(4, 4, 4, 4);
            groupBox.Size = new Size(1100, 48);
            // 
            // split
            // 
            split.Margin = new Padding(4, 4, 4, 4);
            split.Size = new Size(6, 460);
            // 
            // groupTop
            // 
            groupTop.Controls.Add(pnlView);
            groupTop.Controls.Add(btnAddTime);
            groupTop.Controls.Add(dtpTo);
            groupTop.Controls.Add(cboPeriod);
            groupTop.Controls.Add(dtpFrom);
            groupTop.Margin = new Padding(4, 4, 4, 4);
            groupTop.Size = new Size(1100, 96);
            // 
            // dtpTo
            // 
            dtpTo.BackColor = Color.Transparent;
            dtpTo.DisableBackColor = Color.WhiteSmoke;
            dtpTo.HelpText = "";
            dtpTo.IsChanged = false;
            dtpTo.LabelText = "To date";
            dtpTo.Location = new Point(250, 44);
            dtpTo.Margin = new Padding(4, 4, 4, 4);
            dtpTo.Name = "dtpTo";
            dtpTo.Size = new Size(220, 24);
            dtpTo.TabIndex = 2;
            dtpTo.Text = "To date";
            // 
            // dtpFrom
            // 
            dtpFrom.BackColor = Color.Transparent;
            dtpFrom.DisableBackColor = Color.WhiteSmoke;
            dtpFrom.HelpText = "";
            dtpFrom.IsChanged = false;
            dtpFrom.LabelText = "From date";
            dtpFrom.Location = new Point(12, 44);
            dtpFrom.Margin = new Padding(4, 4, 4, 4);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new Size(220, 24);
            dtpFrom.TabIndex = 1;
            dtpFrom.Text = "From date";
            // 
            // cboPeriod
            // 
            cboPeriod.BackColor = Color.Transparent;
            cboPeriod.HelpText = "";
            cboPeriod.LabelText = "Period";
            cboPeriod.Location = new Point(12, 12);
            cboPeriod.Margin = new Padding(4, 4, 4, 4);
            cboPeriod.Name = "cboPeriod";
            cboPeriod.Size = new Size(458, 24);
            cboPeriod.TabIndex = 0;
            cboPeriod.Text = "Period";
            cboPeriod.ComboChange += new ComboChangedEventHandler(cboPeriod_ComboChange);
            // 
            // cmnuGrid
            // 
            cmnuGrid.ImageScalingSize = new Size(20, 20);
            cmnuGrid.Items.AddRange(new ToolStripItem[] {
            mnuChangedData});
            cmnuGrid.Name = "cmnuGrid";
            cmnuGrid.Size = new Size(181, 28);
            // 
            // mnuChangedData
            // 
            mnuChangedData.Image = (Image)resources.GetObject("mnuChangedData.Image");
            mnuChangedData.Name = Hr_Plan_OverTime_NewSchema.changedNumber.ColumnName;
            mnuChangedData.Size = new Size(180, 24);
            mnuChangedData.Text = "Set value";
            mnuChangedData.Click += new EventHandler(mnuChangedData_Click);
            // 
            // btnAddTime
            // 
            btnAddTime.Appearance.Options.UseTextOptions = true;
            btnAddTime.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            btnAddTime.HelpText = "";
            btnAddTime.Image = (Image)resources.GetObject("btnAddTime.Image");
            btnAddTime.Location = new Point(700, 12);
            btnAddTime.Margin = new Padding(4, 4, 4, 4);
            btnAddTime.Name = "btnAddTime";
            btnAddTime.Size = new Size(120, 56);
            btnAddTime.TabIndex = 4;
            btnAddTime.Text = "Add time";
            btnAddTime.Click += new EventHandler(btnAddTime_Click);
            // 
            // pnlView
            // 
            pnlView.BorderColor = Color.Empty;
            pnlView.BorderStyle = BorderStyles.NoBorder;
            pnlView.Controls.Add(radView_ShowOut);
            pnlView.Controls.Add(radView_ShowIn);
            pnlView.Location = new Point(490, 12);
            pnlView.Name = "pnlView";
            pnlView.NoBorderColor = false;
            pnlView.ShowCaption = false;
            pnlView.Size = new Size(190, 56);
            pnlView.SkinBackColor = SystemColors.Control;
            pnlView.TabIndex = 3;
            pnlView.Text = "View";
            // 
            // radView_ShowIn
            // 
            radView_ShowIn.AutoSize = true;
            radView_ShowIn.Checked = true;
            radView_ShowIn.HelpText = "";
            radView_ShowIn.Location = new Point(10, 6);
            radView_ShowIn.Name = "radView_ShowIn";
            radView_ShowIn.Size = new Size(80, 21);
            radView_ShowIn.TabIndex = 0;
            radView_ShowIn.TabStop = true;
            radView_ShowIn.Text = "Time in";
            radView_ShowIn.UseVisualStyleBackColor = true;
            radView_ShowIn.CheckedChanged += new EventHandler(radView_ShowIn_CheckedChanged);
            // 
            // radView_ShowOut
            // 
            radView_ShowOut.AutoSize = true;
            radView_ShowOut.HelpText = "";
            radView_ShowOut.Location = new Point(10, 29);
            radView_ShowOut.Name = "radView_ShowOut";
            radView_ShowOut.Size = new Size(88, 21);
            radView_ShowOut.TabIndex = 1;
            radView_ShowOut.Text = "Time out";
            radView_ShowOut.UseVisualStyleBackColor = true;
            radView_ShowOut.CheckedChanged += new EventHandler(radView_ShowOut_CheckedChanged);
            // 
            // FrmHr_Plan_OverTime_New_AddTime_EditList
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1100, 604);
            Margin = new Padding(4, 4, 4, 4);
            Name = "FrmHr_Plan_OverTime_New_AddTime_EditList";
            Text = "FrmHr_Plan_OverTime_New_AddTime_EditList";
            Controls.SetChildIndex(groupTop, 0);
            Controls.SetChildIndex(groupBox, 0);
            Controls.SetChildIndex(groupGrid, 0);
            ((ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(false);
            ((ISupportInitialize)groupBox).EndInit();
            ((ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(false);
            cmnuGrid.ResumeLayout(false);
            ((ISupportInitialize)pnlView).EndInit();
            pnlView.ResumeLayout(false);
            pnlView.PerformLayout();
            ResumeLayout(false);
        }
    }
}
