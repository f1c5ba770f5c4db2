/*
 * Shows Hr_Employee_Priority records in a DevExpress grid for a chosen date range, filtered by a
 * tree of VST_HR_OUTS_CENTER units, on top of the FrmDataEditList base form. The parameterised
 * constructors set the date range and read the APP_WEB system flag, then bind the tree and grid,
 * load the layout and load the data. LoadData creates the business object on its first call. Only
 * later calls push the flag and the dates into it and reload. When APP_WEB is on, TRAN_STATUS
 * decides what may change: the editor guard, DeleteRecord and the bulk fill all keep full editing
 * for DRAFT or newly added rows and limit APPROVED or CANCEL rows to MACHINE_APPROVAL. Status
 * buttons move rows in memory along DRAFT → CHECK or APPROVED → CANCEL → DRAFT, and the period
 * combo fills two date editors that the reload handler reads back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit list whose grid rows are employee records with shift, overtime, leave and
    /// approval-status columns.
    /// </summary>
    public class FrmHr_Employee_Priority_EditList : FrmDataEditList
    {
        /// <summary>
        /// Scratch row for grid_ViewGrid_RowCellStyle: it holds the HR_TIMESHIFT_WORK row found for
        /// the cell being painted. It is overwritten for every TIME_SHIFT_WORK cell and is read
        /// only inside that same call.
        /// </summary>
        DataRow _EdittingRow = null;

        /// <summary>
        /// Typed alias of DataObject. It stays null until the first LoadData call assigns it.
        /// GridValidatingCell, the reload handler and the status buttons dereference it, so they
        /// depend on LoadData having run, which both parameterised constructors do.
        /// </summary>
        public Hr_Employee_Priority mHr_Employee_Priority;
        /// <summary>
        /// Read from SystemVars["APP_WEB"] in the parameterised constructors; Convert.ToBoolean
        /// returns false for a null value. The parameterless constructor leaves it false, so every
        /// approval-status rule below is skipped there.
        /// </summary>
        bool IsApprovalWeb;
        private System.ComponentModel.IContainer components = null;

        #region  Constructor
        /// <summary>
        /// Builds the controls only: no data object, tree binding, grid binding or data load
        /// happens here.
        /// </summary>
        public FrmHr_Employee_Priority_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters. The date range and flag are set first, then the relation fields, so
        /// that the focused tree node filters the grid on the outs-center id. Next the print menu
        /// item is created, the controls are built and the tree is bound. Layout and data are
        /// loaded last, and the period combo is filled at the end.
        /// </summary>
        public FrmHr_Employee_Priority_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            this.day_end = DateTime.Today;
            this.day_start = DateTime.Today;
            IsApprovalWeb = Convert.ToBoolean(this.GARRERIAMain.SystemVars["APP_WEB"]);

            // The tree node key and the grid column both use the qualified name
            // VST_HR_OUTS_CENTER.OUTS_CENTER_ID, and the parent field drives the tree hierarchy.
            RelTreeListIdField = "VST_HR_OUTS_CENTER.OUTS_CENTER_ID";
            RelGridIdField = "VST_HR_OUTS_CENTER.OUTS_CENTER_ID";
            ParentRelGridIdField = "OUTS_CENTER_PARENT_ID";

            this.create_menu_item();
            InitializeComponent();
            this.ShowTreeList = true;
            BindTreeList();
            this.ShowTextFooter = true;
            this.ConfigGrid();
            this.ConfigTreeList();
            // The first root node is focused only when there are two or more roots. With a single
            // root, focus is left to the tree control.
            if (this.treeList.Nodes.Count > 1)
            {
                int row_handle = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }

            this.LoadLayout();
            this.LoadData();

            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            // Today is passed for both ends, so the combo selects a period starting and ending
            // today if one exists and otherwise stays on the first item.
            this.reportperiod_loadperiod(DateTime.Today, DateTime.Today);
        }

        /// <summary>
        /// Same steps as the constructor above, except that the given dates replace the today
        /// defaults before LoadData and create_menu_item is not called. Forms built this way have
        /// no print entry in the context menu.
        /// </summary>
        public FrmHr_Employee_Priority_EditList(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain)
        {
            this.day_end = DateTime.Today;
            this.day_start = DateTime.Today;
            // The flag is read before the dates are assigned. Both must be in the fields before
            // LoadData, because LoadData copies them into the business object on every call after
            // the first.
            IsApprovalWeb = Convert.ToBoolean(this.GARRERIAMain.SystemVars["APP_WEB"]);
            this.day_start = day_start;
            this.day_end = day_end;

            RelTreeListIdField = "VST_HR_OUTS_CENTER.OUTS_CENTER_ID";
            RelGridIdField = "VST_HR_OUTS_CENTER.OUTS_CENTER_ID";
            ParentRelGridIdField = "OUTS_CENTER_PARENT_ID";

            InitializeComponent();
            this.ShowTreeList = true;
            BindTreeList();
            this.ShowTextFooter = true;
            this.ConfigGrid();
            this.ConfigTreeList();
            if (this.treeList.Nodes.Count > 1)
            {
                int row_handle = this.treeList.SetFocusedNode(this.treeList.Nodes[0]);
            }

            this.LoadLayout();
            this.LoadData();

            this.grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            this.reportperiod_loadperiod(DateTime.Today, DateTime.Today);
        }
        #endregion Constructor

        #region  Public Function

        /// <summary>
        /// Adds nothing to the base layout loading; it only forwards the main-form reference.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
        }

        /// <summary>
        /// Read Data
        /// </summary>
        public override void LoadData()
        {
            // The first call only creates the business object and assigns it to DataObject. It
            // does not copy IsApprovalWeb, Day_Start or Day_End into it. From the second call on,
            // the else branch applies the current flag and date range and then reloads, which is
            // how the reload handler refreshes the grid.
            if (this.mHr_Employee_Priority == null)
            {
                // DataObject is set before the cast, so the base form and this alias always refer
                // to the same instance.
                this.DataObject = new Hr_Employee_Priority(GARRERIAMain, false);
                this.mHr_Employee_Priority = (Hr_Employee_Priority)this.DataObject;
            }
            else
            {
                mHr_Employee_Priority.IsApprovalWeb = IsApprovalWeb;
                mHr_Employee_Priority.Day_Start = this.day_start;
                mHr_Employee_Priority.Day_End = this.day_end;

                this.mHr_Employee_Priority.LoadData();
            }
        }

        public override void BindGrid()
        {
            // The grid structure is created from the data object's table first. The column setup
            // calls then refine individual columns, BindData attaches the data, and the paint and
            // editor handlers are subscribed last.
            this.grid.CreateGrid(this.DataObject.DataSet, this.DataObject.DataTable, this.DataObject.TableName);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DECISION_NUMBER"), true, false);
            // MACHINE_APPROVAL is the one column that ViewGrid_ShowingEditor and ShowAdd_Fast
            // still let users change on APPROVED or CANCEL rows.
            this.grid.SetCheckHeaderColumn(this.DataObject.GetFieldInfo("MACHINE_APPROVAL"));
            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_ID"), false);

            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REASON_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("OLD_EMPLOYEE_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NEW_EMPLOYEE_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_JOB_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("POSITION_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("VST_HR_OUTS_CENTER.OUTS_CENTER_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("OUTS_CENTER_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("OUTS_CENTER_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("OUTS_CENTER_PARENT_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("TITLE_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LEVEL_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("WORK_PLACE_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LOC_WORK_PLACEID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("LINE_NUMBER"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMPLOYEE_PRIORITY_ID"), true, false);

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("SIGN_DATE"), "", "");

            this.grid.SetLookupTextColumn(this.DataObject.GetFieldInfo("TRAN_STATUS_ID"), false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HR_TRAN_STATUS_ID"), true, false);
            // The drop-down uses HR_TIMESHIFT_WORK keyed by TIMESHIFT_WORK_ID.
            // grid_ViewGrid_RowCellStyle looks up the same table with Rows.Find, which needs the
            // table's primary key to be set.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TIME_SHIFT_WORK"), this.DataObject.DataSet.Tables["HR_TIMESHIFT_WORK"], "TIMESHIFT_WORK_ID", "TIME_SHIFT_WORK", ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("HOUR_WORK"), true, false);

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("DAY_WORK"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("TO_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("FROM_DATE"), "", "");

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("WORK_DURATION"), 2);
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("COMPENSATORY_DAY"));
            this.grid.SetCheckColumn(this.DataObject.GetFieldInfo("CASH_OUT"));
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("NORMAL_OT"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("ON_HOLIDAY_OT"), 2);

            // The leave-status list feeds this combo. Its Wait and NotOK values are what the cell
            // painter colours yellow and red.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("LEAVE_ID"), GARRERIA.HRMBusiness.HR.Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(this.GARRERIAMain));

            // Status values come from ENUM_JOB_TRAN_STATUS. LayoutGrid leaves this column editable
            // only in APP_WEB mode.
            this.grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("TRAN_STATUS"), this.DataObject.DataSet.Tables["ENUM_JOB_TRAN_STATUS"], "ENUM_ITEM_ID", "TRAN_STATUS", ComboComType.NameOnly, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("REASON_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CURRENCY_MONEY_FRAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MONEY_FRAME_ID_TXT"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("MONEY_LIMIT_TXT"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("CREATE_BY"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("ENUM_ITEM_ID"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("NOTE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("EMAIL_EMPLOYEE"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("B_LEVEL_OUTS_CENTER_NAME"), true, false);
            this.grid.SetTextColumn(this.DataObject.GetFieldInfo("DESCRIPTION"), true, false);

            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("TOMORROW"), 2);
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("COMPENSATORY_DURATION"), 2);
            // OVER_DURATION is shown with no decimals, while the other duration and overtime
            // columns show two.
            this.grid.SetNumberColumn(this.DataObject.GetFieldInfo("OVER_DURATION"), 0);

            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("CREATE_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("PROCESS_DATE"), "", "");
            this.grid.SetDateColumn(this.DataObject.GetFieldInfo("MODIFY_DATE"), "", "");

            this.grid.BindData();

            // These handlers are subscribed after BindData, so they act on the bound view. Each
            // call to BindGrid adds one more subscription.
            this.grid.ViewGrid.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(grid_ViewGrid_RowCellStyle);
            this.grid.ViewGrid.ShowingEditor += ViewGrid_ShowingEditor;
        }

        public override void NewRecord()
        {
            // New rows are refused silently when the base form disallows adding; the security
            // check below then runs for the NEW action.
            if (!this.AllowNew)
                return;

            #region Check Security
            this.CheckSecurityBussiess("NEW");
            #endregion Check Security

            // Column filters and the selection are cleared so the added row is visible and is not
            // part of a stale selection. EndEdit commits any pending cell edit before the table
            // grows.
            this.grid.ViewGrid.ClearColumnsFilter();
            this.grid.ViewGrid.ClearSelection();
            this.EndEdit();

            // AddNew appends the row through the data object. The binding position is then moved
            // to the last item so the new row gets focus, which assumes new rows are appended at
            // the end of the bound list.
            DataRow row = this.DataObject.AddNew();
            BindingManagerBase bindMgr = this.grid.BindingContext[this.grid.DataSource, this.grid.DataMember];
            if (bindMgr.Count > 0)
            {
                bindMgr.Position = bindMgr.Count - 1;
            }
            //Update SO Row
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            //Update information
            this.UpdateInfo();
        }

        public override void DeleteRecord()
        {
            // Outside APP_WEB mode no status rules apply, so the base deletion is used unchanged.
            if (!IsApprovalWeb)
            {
                base.DeleteRecord();
                return;
            }
            #region check point
            // Deletion is silently ignored unless the form allows it and the toolbar delete item
            // is both enabled and always visible.
            if (!this.AllowDelete || this.ToolBar.DeleteEnable == false || this.ToolBar.DeleteVisible != DevExpress.XtraBars.BarItemVisibility.Always)
                return;
            #endregion

            #region Check Security
            this.CheckSecurityBussiess(GARRERIA.Base.Classes.DataAction.DeleteAction);
            #endregion

            #region Do Deletrow

            // EndEdit commits a pending cell edit first, so a row being edited is in a stable
            // state before it is deleted.
            this.EndEdit();
            if (this.grid.ViewGrid.GetSelectedRows() == null)
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("GetString", "Select_Row_ToDelete"));
                return;
            }
            //Update SO ROW
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
            //Update information
            this.UpdateInfo();

            if (this.grid.ViewGrid.GetSelectedRows() != null)
            {
                // Data rows are collected before any deletion, because deleting shifts the grid
                // row handles. Deleting by handle inside the loop would skip or hit the wrong
                // rows.
                List<DataRow> ListRow = new List<DataRow>();
                int[] rows = this.grid.ViewGrid.GetSelectedRows();
                for (int i = 0; i < rows.Length; i++)
                {
                    int rowindex = rows[i];
                    DataRow rowerow = this.grid.ViewGrid.GetDataRow(rowindex);
                    ListRow.Add(rowerow);
                }
                foreach (DataRow row in ListRow)
                {
                    // Rows added in this session are removed without asking. Example with three
                    // selected rows: an added row goes silently, a DRAFT row is deleted, and an
                    // APPROVED row is deleted only if the user answers Yes.
                    if (row.RowState == DataRowState.Added)
                    {
                        this.DataObject.DeleteRow(row);
                        continue;
                    }

                    if (IsApprovalWeb)
                        if (row["TRAN_STATUS"].ToString() != Job_Tran_Status.DRAFT)
                        {
                            // The prompt shows employee id, name, shift and work day as
                            // dd/MM/yyyy. Convert.ToDateTime throws InvalidCastException when
                            // DAY_WORK is DBNull.
                            var result = GARRERIAMessageBox.ShowYesNoMessage(string.Concat(new string[]
                                {
                                    row["EMPLOYEE_ID"].ToString(),
                                    " - ",
                                    row["EMPLOYEE_NAME"].ToString(),
                                    " - ",
                                    row["TIME_SHIFT_WORK"].ToString(),
                                    " - ",
                                    Convert.ToDateTime( row["DAY_WORK"]).ToString("dd/MM/yyyy")
                                }) + "\n" + this.GARRERIAMain.ResourceManager.GetLocalizedText("Xóa phiếu làm thêm giờ!", "DeleteConfirm"));

                            // Answering No skips only this row; the loop carries on with the
                            // remaining selected rows.
                            if (result != DialogResult.Yes)
                                continue;
                        }
                    this.DataObject.DeleteRow(row);
                }
            }
            else
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow rowe = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                    if (IsApprovalWeb)
                        if (rowe["TRAN_STATUS"].ToString() != Job_Tran_Status.DRAFT)
                        {
                            var result = GARRERIAMessageBox.ShowYesNoMessage(string.Concat(new string[]
                                {
                                    rowe["EMPLOYEE_ID"].ToString(),
                                    " - ",
                                    rowe["EMPLOYEE_NAME"].ToString(),
                                    " - ",
                                    rowe["TIME_SHIFT_WORK"].ToString(),
                                    " - ",
                                    Convert.ToDateTime( rowe["DAY_WORK"]).ToString("dd/MM/yyyy")
                                }) + "\n" + this.GARRERIAMain.ResourceManager.GetLocalizedText("Xóa phiếu làm thêm giờ!", "DeleteConfirm"));
                            if (result != DialogResult.Yes)
                                return;
                        }
                    this.DataObject.DeleteRow(rowe);
                }
            }

            #endregion Do Deletrow

            //Update SO ROW
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);

            //Update information
            this.UpdateInfo();
        }

        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // Negative handles, such as the auto-filter row, are not validated.
                int rowHandle = gridview.FocusedRowHandle;

                if (rowHandle < 0) return;

                DevExpress.XtraGrid.Columns.GridColumn CurrentColumn = gridview.FocusedColumn;

                ((GARRERIADataGrid)gridview.GridControl).SetValue(rowHandle, CurrentColumn.FieldName, e.Value);
                // The edited value is written into the grid and committed to the DataRow and the
                // data object before any check. The EMPLOYEE_ID test therefore runs on an already
                // stored value, and a rejected id has to be cleared afterwards.
                this.BindingContext[this.DataObject.DataSet, this.DataObject.TableName].EndCurrentEdit();
                this.DataObject.EndEdit();

                // Only EMPLOYEE_ID gets extra validation here; every other column passes after the
                // commit above.
                if (CurrentColumn.FieldName.ToUpper() == "EMPLOYEE_ID")
                {
                    // If e.Value is null, ToString throws. The general catch hands that to the
                    // ExceptionManager instead of marking the cell invalid.
                    if (!mHr_Employee_Priority.ChekInvalidEmployeeId(e.Value.ToString()))
                    {
                        e.Valid = false;
                        e.ErrorText = this.GARRERIAMain.ResourceManager.GetLocalizedText("Can_NOT_Select_This_Item", "Can_NOT_Select_This_Item") + " - " + e.Value.ToString();
                        // A rejected id is replaced with an empty string, so the row does not keep
                        // the value that was committed above.
                        grid.SetValue(rowHandle, CurrentColumn.FieldName, "");
                    }
                    else
                    {
                        // For an accepted id, EMPLOYEE_NAME is filled from the
                        // VST_HR_EMPLOYEE_RESIGN table, keyed by the id. GridTextBoxLookup loads
                        // that table on demand.
                        this.grid.SetValue(rowHandle, this.grid.ViewGrid.Columns["EMPLOYEE_NAME"],
                        this.GetValueBoundGrid(e.Value, "EMPLOYEE_NAME", "VST_HR_EMPLOYEE_RESIGN"));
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
        #endregion  Public Function

        #region  Private Function

        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Outside APP_WEB mode this guard never cancels, so only the per-column AllowEdit
            // flags from LayoutGrid limit editing.
            if (!IsApprovalWeb)
                return;
            GridView view = (GridView)sender;
            if (view.FocusedRowHandle < 0)
                return;
            string Status = view.GetRowCellValue(view.FocusedRowHandle, "TRAN_STATUS").ToString();
            DataRow row = view.GetDataRow(view.FocusedRowHandle);
            // APPROVED or CANCEL rows open the editor only on MACHINE_APPROVAL. DRAFT rows and
            // rows added in this session open any column. Every other status, such as CHECK, is
            // locked. Example: a new row whose status is still CHECK stays editable because its
            // RowState is Added.
            if (Status == Job_Tran_Status.APPROVED || Status == Job_Tran_Status.CANCEL)
            {
                if (view.FocusedColumn.FieldName == "MACHINE_APPROVAL")
                    e.Cancel = false;
                else
                    e.Cancel = true;
            }
            else if (Status == Job_Tran_Status.DRAFT || row.RowState == DataRowState.Added)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Finds the row whose primary key equals codeid in the named table and returns one field
        /// from it. Rows.Find needs a primary key on that table. A null or empty code, or a key
        /// that is not found, leaves dr null, so reading the field throws NullReferenceException.
        /// That exception is rethrown to the caller's catch.
        /// </summary>
        private object GetValueBoundGrid(object codeid, string fieldname, string tablename)
        {
            try
            {
                DataRow dr = null;
                if ((codeid != null) && (codeid.ToString() != string.Empty))
                {
                    dr = this.DataObject.DataSet.Tables[tablename].Rows.Find(codeid);
                }
                return dr[fieldname];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public override void BindTreeList()
        {
            // The tree shows OUTS_CENTER_NAME and nests nodes through OUTS_CENTER_PARENT_ID.
            // Focusing a node then filters the grid through the relation fields set in the
            // constructor.
            this.treeList.CreateTreeList(this.DataObject.DataSet.Tables["VST_HR_OUTS_CENTER"]
                   , "OUTS_CENTER_NAME", "OUTS_CENTER_PARENT_ID");
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("OUTS_CENTER_NAME"), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("OUTS_CENTER_PARENT_ID"), false);
            this.treeList.SetTextColumn(this.DataObject.GetFieldInfo("OUTS_CENTER_ID"), false);
            this.treeList.BindData();
        }

        protected override void LayoutGrid()
        {
            // The base layout runs first, so the settings below override it. Every column name
            // used here must exist in the grid, because indexing a missing column leaves nothing
            // to set the options on.
            base.LayoutGrid();

            // The auto-filter row is why the row-handle checks elsewhere skip negative handles.
            this.grid.ViewGrid.OptionsView.ShowAutoFilterRow = true;

            this.grid.ViewGrid.ColumnPanelRowHeight = 30;

            #region Set cot readonly
            this.grid.ViewGrid.Columns["NOTE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["WORK_DURATION"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["EMPLOYEE_NAME"].OptionsColumn.AllowEdit = false; //tên nhân viên
            this.grid.ViewGrid.Columns["HR_JOB_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["POSITION_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["VST_HR_OUTS_CENTER.OUTS_CENTER_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["OUTS_CENTER_ID"].OptionsColumn.AllowEdit = false; //bộ phận
            this.grid.ViewGrid.Columns["OUTS_CENTER_PARENT_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["TITLE_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["LEVEL_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["WORK_PLACE_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["LOC_WORK_PLACEID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["LINE_NUMBER"].OptionsColumn.AllowEdit = false; //dòng
            this.grid.ViewGrid.Columns["EMPLOYEE_PRIORITY_ID"].OptionsColumn.AllowEdit = false; //quyết định
            this.grid.ViewGrid.Columns["SIGN_DATE"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["HR_TRAN_STATUS_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["REASON_ID"].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns["OLD_EMPLOYEE_NAME"].OptionsColumn.AllowEdit = false; //Người cũ
            this.grid.ViewGrid.Columns["NEW_EMPLOYEE_NAME"].OptionsColumn.AllowEdit = false; //Người mới

            // Status can be picked by hand only in APP_WEB mode; otherwise it changes only through
            // the status buttons.
            this.grid.ViewGrid.Columns["TRAN_STATUS"].OptionsColumn.AllowEdit = IsApprovalWeb == true ? true : false; //trạng thái
            #endregion

            #region Web Version
            // Outside APP_WEB mode the three buttons stay hidden. In APP_WEB mode each one is then
            // narrowed by its security right. btnDelete and btnCancel share the BTNCANCEL right,
            // and btnDraft's visibility is not set here.
            btnConfirm.Visible = IsApprovalWeb;
            btnDelete.Visible = IsApprovalWeb;
            btnCancel.Visible = IsApprovalWeb;
            if (IsApprovalWeb)
            {
                btnConfirm.Visible = GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.HR_EMPLOYEE_PRIORITY_BTNCONFIRM,
                                                MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_PRIORITY_BTNCONFIRM, DataAction.ExecuteAction, "");

                btnDelete.Visible = GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.HR_EMPLOYEE_PRIORITY_BTNCANCEL,
                                    MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_PRIORITY_BTNCANCEL, DataAction.ExecuteAction, "");
                btnCancel.Visible = GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.HR_EMPLOYEE_PRIORITY_BTNCANCEL,
                                    MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_PRIORITY_BTNCANCEL, DataAction.ExecuteAction, "");
            }

            #endregion
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                System.Data.DataTable mTable;
                // Both cases load VST_HR_EMPLOYEE_RESIGN into the data set only the first time,
                // when IndexOf returns -1. They then open the lookup on that table with
                // EMPLOYEE_ID and EMPLOYEE_NAME as the shown columns. Any other column does
                // nothing.
                switch (ncol.FieldName.ToUpper())
                {
                    case "EMPLOYEE_ID":
                        if (this.DataObject.DataSet.Tables.IndexOf("VST_HR_EMPLOYEE_RESIGN") < 0)
                            mTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataObject.DataSet, "VST_HR_EMPLOYEE_RESIGN",
                                Hr_Employee.TABLE_NAME, Hr_Employee.FIELD_EMPLOYEE_ID);
                        this.ProcessLookupColumn(gr, textbox, "VST_HR_EMPLOYEE_RESIGN", DataGrid.GetColumnCaption,
                            nrow, ncol, (new string[] { "EMPLOYEE_ID", "EMPLOYEE_NAME" }), (new string[] { "EMPLOYEE_ID", "EMPLOYEE_NAME" }));
                        break;
                    // The TRAN_STATUS_ID lookup also reads the employee table; only the first
                    // field list passed to ProcessLookupColumn differs from the EMPLOYEE_ID case.
                    case "TRAN_STATUS_ID":
                        if (this.DataObject.DataSet.Tables.IndexOf("VST_HR_EMPLOYEE_RESIGN") < 0)
                            mTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataObject.DataSet, "VST_HR_EMPLOYEE_RESIGN",
                                Hr_Employee.TABLE_NAME, Hr_Employee.FIELD_EMPLOYEE_ID);
                        this.ProcessLookupColumn(gr, textbox, "VST_HR_EMPLOYEE_RESIGN", DataGrid.GetColumnCaption,
                            nrow, ncol, (new string[] { "TRAN_STATUS_ID", "HR_TRAN_STATUS_ID" }), (new string[] { "EMPLOYEE_ID", "EMPLOYEE_NAME" }));
                        break;

                    default:
                        break;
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

        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                // All headers wrap their text. Five columns also get a bold colour: blue for
                // DAY_WORK and HOUR_WORK, orange for TIME_SHIFT_WORK, green for TO_DATE and
                // FROM_DATE. Any error while drawing is swallowed, so header painting is never
                // interrupted.
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    switch (e.Column.FieldName)
                    {
                        case "DAY_WORK":
                            {
                                e.Appearance.ForeColor = System.Drawing.Color.Blue;
                                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                                break;
                            }
                        case "HOUR_WORK":
                            {
                                e.Appearance.ForeColor = System.Drawing.Color.Blue;
                                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                                break;
                            }
                        case "TIME_SHIFT_WORK":
                            {
                                e.Appearance.ForeColor = System.Drawing.Color.Orange;
                                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                                break;
                            }
                        case "TO_DATE":
                            {
                                e.Appearance.ForeColor = System.Drawing.Color.Green;
                                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                                break;
                            }
                        case "FROM_DATE":
                            {
                                e.Appearance.ForeColor = System.Drawing.Color.Green;
                                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            catch { }
        }

        private void grid_ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Only data rows are styled. Group and auto-filter rows have negative handles and
                // are skipped.
                if (e.RowHandle >= 0)
                {
                    switch (e.Column.FieldName)
                    {
                        case "TIME_SHIFT_WORK":
                            // The shift's TIME_WORK text is turned into a colour by
                            // Functions.String2Color. Cells whose stored colour is "Green", or
                            // whose shift is not found, keep the default look. Each coloured cell
                            // is also recorded through AddListItemCellColor under its display
                            // text.
                            _EdittingRow = this.DataObject.DataSet.Tables["HR_TIMESHIFT_WORK"].Rows.Find(e.CellValue.ToString());
                            if (_EdittingRow != null)
                            {
                                if (_EdittingRow["TIME_WORK"].ToString() != "Green")
                                {
                                    e.Appearance.BackColor = Functions.String2Color(_EdittingRow["TIME_WORK"].ToString());
                                    this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                        Functions.String2Color(_EdittingRow["TIME_WORK"].ToString()));
                                }
                            }
                            break;
                        case "LEAVE_ID":
                            // A leave cell turns yellow for the Wait status and red for NotOK; any
                            // other status keeps the default look.
                            if (this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "LEAVE_ID").ToString() == Hr_Employee_Leave_Status.Wait)
                            {
                                e.Appearance.BackColor = Color.Yellow;
                                this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Yellow);
                            }
                            if (this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "LEAVE_ID").ToString() == Hr_Employee_Leave_Status.NotOK)
                            {
                                e.Appearance.BackColor = Color.Red;
                                this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Red);
                            }
                            break;
                        case "NORMAL_OT":
                            // Convert.ToInt16 rounds half to even before the comparison. NORMAL_OT
                            // 3.5 becomes 4 and turns red, while 3.49 becomes 3 and does not. A
                            // DBNull value throws InvalidCastException, which the catch passes to
                            // the ExceptionManager.
                            if (Convert.ToInt16(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "NORMAL_OT")) > 3)
                            {
                                e.Appearance.BackColor = Color.Red;
                                this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Red);
                            }
                            break;
                        case "ON_HOLIDAY_OT":
                            // Same rounding with a limit of 8: 8.5 rounds to 8 and stays plain,
                            // while 8.6 rounds to 9 and turns red.
                            if (Convert.ToInt16(this.grid.ViewGrid.GetRowCellValue(e.RowHandle, "ON_HOLIDAY_OT")) > 8)
                            {
                                e.Appearance.BackColor = Color.Red;
                                this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Red);
                            }
                            break;
                        case "TRAN_STATUS":
                            // Approved rows show a green status cell and cancelled rows a red one,
                            // matching the states the status buttons produce.
                            if (grid.ViewGrid.GetRowCellValue(e.RowHandle, "TRAN_STATUS").ToString() == Job_Tran_Status.APPROVED)
                            {
                                e.Appearance.BackColor = Color.Green;
                                this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                   Color.Green);
                            }
                            if (grid.ViewGrid.GetRowCellValue(e.RowHandle, "TRAN_STATUS").ToString() == Job_Tran_Status.CANCEL)
                            {
                                e.Appearance.BackColor = Color.Red;
                                this.grid.AddListItemCellColor(e.Column.FieldName, this.grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                   Color.Red);
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Điều chỉnh dữ liệu đồng loạt

        /// <summary>
        /// Copy dữ liệu đồng loạt
        /// </summary>
        public override void ShowAdd_Fast()
        {
            // Writes one value into the current column of every selected row. The column must be
            // editable per LayoutGrid and a data row must be focused. The value comes from
            // FrmAdd_Value_Column_Permission and is applied only when that dialog returns Yes.
            this.CheckSecurityBussiess(GARRERIA.Base.Classes.DataAction.EditAction);
            this.EndEdit();
            int rowid = this.grid.ViewGrid.FocusedRowHandle;
            string PatternName = this.grid.CurrentColumnName;
            if (this.grid.ViewGrid.Columns[PatternName].OptionsColumn.AllowEdit)
            {
                if (rowid >= 0)
                {
                    DevExpress.XtraGrid.Columns.GridColumn CurrentColumn = this.grid.ViewGrid.Columns[PatternName];
                    FrmAdd_Value_Column_Permission frm = new FrmAdd_Value_Column_Permission(this.GARRERIAMain, CurrentColumn);
                    DialogResult result = frm.ShowDialog();

                    if (frm.DialogResult == DialogResult.Yes)
                    {
                        try
                        {
                            // Selected handles are turned into DataRows before any change, and
                            // negative handles of group rows are dropped. Writing values could
                            // regroup or re-sort the view and shift the handles.
                            int[] Rowvss = this.grid.ViewGrid.GetSelectedRows();
                            System.Collections.ArrayList arRows = new System.Collections.ArrayList();
                            for (int i = 0; i < this.grid.ViewGrid.SelectedRowsCount; i++)
                            {
                                if (Rowvss[i] >= 0)
                                    arRows.Add(this.grid.ViewGrid.GetDataRow(Rowvss[i]));
                            }

                            //bỏ event update UI
                            this.grid.ViewGrid.BeginUpdate();
                            // BeginUpdate stops repainting during the loop. The finally block's
                            // EndUpdate releases the view even if an assignment throws.
                            for (int i = 0; i < arRows.Count; i++)
                            {
                                DataRow row = (DataRow)arRows[i];
                                // In APP_WEB mode the same status rules as ViewGrid_ShowingEditor
                                // apply row by row. Example for column MACHINE_APPROVAL with
                                // DRAFT, APPROVED and CHECK rows selected: the first two get the
                                // value and CHECK stays. For TIME_SHIFT_WORK only the DRAFT row
                                // changes.
                                if (IsApprovalWeb)
                                {
                                    string typestaus = row["TRAN_STATUS"].ToString();

                                    if (typestaus == Job_Tran_Status.APPROVED || typestaus == Job_Tran_Status.CANCEL)
                                    {
                                        if (PatternName == "MACHINE_APPROVAL")
                                        {
                                            row[PatternName] = frm.value;
                                            row.EndEdit();
                                        }
                                    }
                                    else if (typestaus == Job_Tran_Status.DRAFT || row.RowState == DataRowState.Added)
                                    {
                                        row[PatternName] = frm.value;
                                        row.EndEdit();
                                    }
                                }
                                else
                                {
                                    row[PatternName] = frm.value;
                                    row.EndEdit();
                                }
                            }
                        }
                        finally
                        {
                            //mở lại update UI
                            this.grid.ViewGrid.EndUpdate();
                        }
                    }
                }
            }
            else
            {
                GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("CanNotEditRow", "CanNotEditRowMessage"));
                return;
            }
        }
        #endregion Điều chỉnh dữ liệu đồng loạt

        #region print preview
        /// <summary>
        /// Adds a print entry to the inherited context menu; only the constructor taking just the
        /// main form calls this.
        /// </summary>
        private void create_menu_item()
        {
            // Create a new menu button
            DevExpress.XtraBars.BarButtonItem menu_button = new DevExpress.XtraBars.BarButtonItem();
            menu_button.Name = "LinkPrint";
            menu_button.Caption = this.GARRERIAMain.MsgManager.Localize("FrmHr_Employee_Priority_PrintPopup");

            menu_button.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.itemPrint_Click);

            // Add to the context menu
            this.contextMenu.LinksPersistInfo.Add(new DevExpress.XtraBars.LinkPersistInfo(menu_button));
        }

        private void itemPrint_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The focused row's DECISION_NUMBER is the key passed to the transaction list.
                // FilterData runs before the form is shown modally over this form.
                string guidTran = this.grid.ViewGrid.GetFocusedRowCellValue("DECISION_NUMBER").ToString();

                JobOfferManagement.FrmJob_Transaction_List frm = new JobOfferManagement.FrmJob_Transaction_List(this.GARRERIAMain, true);
                frm.TableLoad = this.DataObject.TableName;
                frm.TableKey = guidTran;
                frm.FilterData();
                frm.MdiParent = null;
                DialogResult result = frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion print preview

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if one was created, before the base form releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top bar: the report-period combo, two date editors and four status buttons,
        /// laid out inside the inherited groupTop panel. It also wires the period-change and button
        /// click events.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Priority_EditList));
            this.cboMonth = new GARRERIADateCom();
            this.cboYear = new GARRERIADateCom();
            this.cboReportPeriod = new GARRERIASingleComboCom();
            this.btnDelete = new GARRERIAButton();
            this.btnConfirm = new GARRERIAButton();
            this.btnDraft = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 327);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1286, 425);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.groupBox.Size = new System.Drawing.Size(1286, 327);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(10, 425);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnCancel);
            this.groupTop.Controls.Add(this.btnDraft);
            this.groupTop.Controls.Add(this.btnDelete);
            this.groupTop.Controls.Add(this.btnConfirm);
            this.groupTop.Controls.Add(this.cboMonth);
            this.groupTop.Controls.Add(this.cboYear);
            this.groupTop.Controls.Add(this.cboReportPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1286, 52);
            // 
            // cboMonth
            // 
            this.cboMonth.BackColor = System.Drawing.Color.Transparent;
            this.cboMonth.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboMonth.HelpText = "";
            this.cboMonth.IsChanged = false;
            this.cboMonth.LabelLength = 130;
            this.cboMonth.LabelText = "DayStart";
            this.cboMonth.Location = new System.Drawing.Point(170, 16);
            this.cboMonth.Margin = new System.Windows.Forms.Padding(4);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(130, 19);
            this.cboMonth.TabIndex = 24;
            this.cboMonth.Text = "DayStart";
            // 
            // cboYear
            // 
            this.cboYear.BackColor = System.Drawing.Color.Transparent;
            this.cboYear.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboYear.HelpText = "";
            this.cboYear.IsChanged = false;
            this.cboYear.LabelLength = 130;
            this.cboYear.LabelText = "DayEnd";
            this.cboYear.Location = new System.Drawing.Point(325, 16);
            this.cboYear.Margin = new System.Windows.Forms.Padding(4);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new System.Drawing.Size(130, 19);
            this.cboYear.TabIndex = 25;
            this.cboYear.Text = "DayEnd";
            // 
            // cboReportPeriod
            // 
            this.cboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportPeriod.HelpText = "";
            this.cboReportPeriod.LabelLength = 130;
            this.cboReportPeriod.LabelText = "SalaryReportPeriod";
            this.cboReportPeriod.Location = new System.Drawing.Point(11, 16);
            this.cboReportPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.cboReportPeriod.Name = "cboReportPeriod";
            this.cboReportPeriod.Size = new System.Drawing.Size(551, 19);
            this.cboReportPeriod.TabIndex = 26;
            this.cboReportPeriod.Text = "SalaryReportPeriod";
            this.cboReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriod_ComboChange);
            // 
            // btnDelete
            // 
            this.btnDelete.HelpText = "";
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.CosoHrEmployeePriorityPriorityPriorityRessources.Image")));
            this.btnDelete.Location = new System.Drawing.Point(959, 14);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(109, 29);
            this.btnDelete.TabIndex = 24;
            this.btnDelete.Text = "Từ chối";
            this.btnDelete.ToolTip = "Từ chối";
            this.btnDelete.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.HelpText = "";
            this.btnConfirm.Image = ((System.Drawing.Image)(resources.GetObject("btnConfirm.CosoHrEmployeePriorityPriorityPriorityRessources.Image")));
            this.btnConfirm.Location = new System.Drawing.Point(711, 14);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(4);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(109, 29);
            this.btnConfirm.TabIndex = 23;
            this.btnConfirm.Text = "Chấp thuận";
            this.btnConfirm.ToolTip = "Chấp thuận";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnDraft
            // 
            this.btnDraft.HelpText = "";
            this.btnDraft.Image = ((System.Drawing.Image)(resources.GetObject("btnDraft.CosoHrEmployeePriorityPriorityPriorityRessources.Image")));
            this.btnDraft.Location = new System.Drawing.Point(837, 14);
            this.btnDraft.Margin = new System.Windows.Forms.Padding(4);
            this.btnDraft.Name = "btnDraft";
            this.btnDraft.Size = new System.Drawing.Size(109, 29);
            this.btnDraft.TabIndex = 22;
            this.btnDraft.Text = "Phục hồi";
            this.btnDraft.ToolTip = "Phục hồi";
            this.btnDraft.Click += new System.EventHandler(this.Btnprint_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.CosoHrEmployeePriorityPriorityPriorityRessources.Image")));
            this.btnCancel.Location = new System.Drawing.Point(585, 14);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(119, 29);
            this.btnCancel.TabIndex = 27;
            this.btnCancel.Text = "Hủy bỏ";
            this.btnCancel.ToolTip = "Hủy bỏ";
            this.btnCancel.Click += new System.EventHandler(this.btnDraft_Click);
            // 
            // FrmHr_Employee_Priority_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 752);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FrmHr_Employee_Priority_EditList";
            this.Text = "FrmHr_Employee_Priority_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The date editors keep the names cboMonth and cboYear but hold the period's start date
        /// and end date.
        /// </summary>
        private GARRERIADateCom cboMonth;
        private GARRERIADateCom cboYear;
        private GARRERIASingleComboCom cboReportPeriod;
        private GARRERIAButton btnDelete;
        private GARRERIAButton btnConfirm;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnDraft;
        #region  InfoPeriod
        /// <summary>
        /// Date range that LoadData copies into the business object on every call after the first.
        /// The initialisers run before any constructor body, so the range starts at today unless a
        /// constructor or the reload handler changes it.
        /// </summary>
        DateTime day_start = DateTime.Today;
        DateTime day_end = DateTime.Today;
        #endregion InfoPeriod

        private void reportperiod_loadperiod(DateTime day_start, DateTime day_end)
        {
            // Index 0 is selected first as the fallback. The loop then picks the first period
            // whose DayStart and DayEnd both equal the arguments. DateTime equality includes the
            // time of day, so a stored period carrying a time part does not match a bare date.
            ArrayList periods = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            this.cboReportPeriod.Set(periods);
            this.cboReportPeriod.ComboBox.SelectedIndex = 0;
            for (int i = 0; i < this.cboReportPeriod.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod rp = (ReportPeriod)this.cboReportPeriod.ComboBox.Properties.Items[i];
                if (rp.DayStart == day_start && rp.DayEnd == day_end)
                {
                    this.cboReportPeriod.ComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        private void cboReportPeriod_ComboChange(object sender,
            GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                // If nothing is selected, the cast yields null and reading rp.DayStart throws a
                // NullReferenceException, which only the GARRERIAException catch does not handle.
                ReportPeriod rp = (ReportPeriod)this.cboReportPeriod.ComboBox.SelectedItem;
                // The period start goes into cboMonth and the period end into cboYear, and the
                // reload handler reads them back in that same pairing, so both sides must change
                // together.
                this.cboMonth.DateTime.EditValue = rp.DayStart;
                this.cboYear.DateTime.EditValue = rp.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// desc: lấy frmlist
        /// </summary>
        /// <param name="tablename">tên bảng</param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // List-form types are resolved through the shared GetTypeDic helper, while edit-detail
            // types come from the HRM-specific GetTypeHRMDic below.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// desc: lấy frmeditdetail
        /// </summary>
        /// <param name="tablename">tên bảng</param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        private void Btnprint_Click(object sender, EventArgs e)
        {
            try
            {
                // With unsaved changes the user picks: Yes saves through UpdateRecord and then
                // reloads, No reloads without saving, and Cancel leaves the grid as it is.
                if (mHr_Employee_Priority.HasChanged())
                {
                    DialogResult result = GARRERIAMessageBox.ShowYesNoCancelMessage(
                                             this.GARRERIAMain.ResourceManager.GetLocalizedText("Warning_Save_Data", "Warning_Save_Data_question"));
                    if (result == DialogResult.Yes)
                    {
                        this.UpdateRecord();
                    }
                    else
                        if (result == DialogResult.Cancel)
                        return;
                }
                #region Do print current report

                // The reload reads the start from cboMonth and the end from cboYear, mirroring how
                // cboReportPeriod_ComboChange fills them.
                this.day_start = Convert.ToDateTime(this.cboMonth.DateTime.EditValue);
                this.day_end = Convert.ToDateTime(this.cboYear.DateTime.EditValue);
                // mHr_Employee_Priority already exists at this point, so LoadData takes the branch
                // that copies the new dates into the business object and reloads.
                LoadData();
                #endregion Do print current report
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                // Errors are reported through the ExceptionManager and also passed to OnError;
                // other exceptions are first wrapped in a GARRERIAException.
                this.OnError(ex);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                this.OnError(new GARRERIAException(ex));
            }
        }

        /// <summary>
        /// go click button confirm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirm right is checked first, and any exception from it or from the row
                // updates ends in the catch blocks. DataTable.Select scans the whole table, so
                // every DRAFT row is affected, not just the selected rows or those visible under
                // the tree filter.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_PRIORITY_BTNCONFIRM, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_PRIORITY_BTNCONFIRM, DataAction.ExecuteAction, "");
                System.Data.DataRow[] dr = this.mHr_Employee_Priority.DataTable.Select(
                        "[" + Hr_Employee_Priority.FIELD_TRAN_STATUS + "]='" + Job_Tran_Status.DRAFT + "'");

                if (dr != null && dr.Length > 0)
                {
                    foreach (DataRow row in dr)
                    {
                        // For the one customer value tested here, DRAFT rows go straight to
                        // APPROVED. For every other customer they go to CHECK, which
                        // ViewGrid_ShowingEditor then locks. Example: 5 DRAFT and 2 APPROVED rows
                        // leave 7 APPROVED for that customer, or 5 CHECK and 2 APPROVED for the
                        // rest. Changes are saved only when UpdateRecord runs later.
                        if (this.GARRERIAMain.Customer == GARRERIAEnum.Cus.Brilatec)
                            row[Hr_Employee_Priority.FIELD_TRAN_STATUS] = Job_Tran_Status.APPROVED;
                        else
                            row[Hr_Employee_Priority.FIELD_TRAN_STATUS] = Job_Tran_Status.CHECK;
                        row["MACHINE_APPROVAL"] = 1; //cho approvel = lám
                        row.EndEdit();
                    }
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Khong_co_dong_data", "Chonlaidong"));
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// close click button cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Every APPROVED row in the whole table becomes CANCEL, and rows still in CHECK
                // are untouched. A cancelled row can then be edited only in MACHINE_APPROVAL,
                // until the draft handler reopens it.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_PRIORITY_BTNCANCEL, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_PRIORITY_BTNCANCEL, DataAction.ExecuteAction, "");
                System.Data.DataRow[] dr = this.mHr_Employee_Priority.DataTable.Select(
                        "[" + Hr_Employee_Priority.FIELD_TRAN_STATUS + "]='" + Job_Tran_Status.APPROVED + "'");

                if (dr != null && dr.Length > 0)
                {
                    foreach (DataRow row in dr)
                    {
                        row[Hr_Employee_Priority.FIELD_TRAN_STATUS] = Job_Tran_Status.CANCEL;
                        row["MACHINE_APPROVAL"] = 1; //cho approvel = lám
                        row.EndEdit();
                    }
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Khong_co_dong_data", "Chonlaidong"));
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// draft click button cancel 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDraft_Click(object sender, EventArgs e)
        {
            try
            {
                // Every CANCEL row returns to DRAFT, which reopens all columns for editing and
                // deletion without a prompt. ACTIVE becomes 1, REMARK is cleared, MODIFY_BY is set
                // to 1 and MACHINE_APPROVAL goes back to 0. The table must contain ACTIVE, REMARK
                // and MODIFY_BY, otherwise the assignment throws and the catch reports it.
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_EMPLOYEE_PRIORITY_BTNDRAFT, MIRORIAFunctionCollection.EXECU_HR_EMPLOYEE_PRIORITY_BTNDRAFT, DataAction.ExecuteAction, "");
                System.Data.DataRow[] dr = this.mHr_Employee_Priority.DataTable.Select(
                        "[" + Hr_Employee_Priority.FIELD_TRAN_STATUS + "]='" + Job_Tran_Status.CANCEL + "'");

                if (dr != null && dr.Length > 0)
                {
                    foreach (DataRow row in dr)
                    {
                        row[Hr_Employee_Priority.FIELD_TRAN_STATUS] = Job_Tran_Status.DRAFT;
                        row["ACTIVE"] = 1;
                        row["REMARK"] = "";
                        row["MODIFY_BY"] = 1;
                        row["MACHINE_APPROVAL"] = 0;
                        row.EndEdit();
                    }
                }
                else
                    GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText("Khong_co_dong_data", "Chonlaidong"));
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion  Private Function
    }
}
