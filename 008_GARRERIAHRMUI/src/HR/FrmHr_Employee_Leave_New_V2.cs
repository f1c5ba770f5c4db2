/*
 * Shows leave records for a chosen date range as a tree of groups next to an editable grid, built
 * on the FrmDataEditList base form. The range is held in start_date and end_date. The period
 * combo, the two date editors and the View button change it, and LoadData passes it to the data
 * object both as typed dates and as quoted SQL parameters before reloading. The constructor works
 * in a fixed order: store the dates, build the designer controls, set the tree and grid relation
 * fields, bind the tree, fill the period combo, load data, then configure the grid and restore its
 * layout. Editing a from or to time recomputes total hours, and status cells are coloured green or
 * red.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Leave_New_V2 : FrmDataEditList
    {
        /// <summary>
        /// Builds only the designer controls; it sets up no data object, dates, tree or grid
        /// binding.
        /// </summary>
        public FrmHr_Employee_Leave_New_V2() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current filter range. The period combo, the View button and the public properties
        /// overwrite it, and LoadData reads it on every call.
        /// </summary>
        private DateTime start_date, end_date;
        public FrmHr_Employee_Leave_New_V2(GARRERIAMain ftsmain, DateTime _start_date, DateTime _end_date)
            : base(ftsmain)
        {
            // The dates are stored before InitializeComponent and before any load, so that
            // LoadPeriodCombobox and LoadData see the requested range.
            start_date = _start_date;
            end_date = _end_date;
            InitializeComponent();

            ShowTextFooter = true;

            // Tree and grid rows are related through strGroup, with strGroupId as the parent
            // field; these must be set before the tree is shown and bound.
            RelTreeListIdField = strGroup;
            RelGridIdField = strGroup;
            ParentRelGridIdField = strGroupId;

            ShowTreeList = true;

            BindTreeList();
            ConfigTreeList();

            // Focuses the first root node when the tree has any nodes, so a group is selected
            // before data is loaded; an empty tree leaves nothing focused.
            if (treeList.Nodes.Count > 0)
                treeList.SetFocusedNode(treeList.Nodes[0]);

            // Preselects the period that matches the passed dates, if one exists, and shows the
            // dates in the editors.
            LoadPeriodCombobox(start_date, end_date);

            // If no data object exists yet, this call only creates it; see LoadData.
            LoadData();

            // Grid columns and the saved layout come last, after the data object exists.
            ConfigGrid();
            LoadLayout();
        }

        /// <summary>
        /// Typed alias of DataObject, assigned when LoadData creates the object; LoadData and
        /// btn_View_Click read and write its SQL parameters through it.
        /// </summary>
        public Hr_Employee_Leave_New_V2 mHr_Employee_Leave_New_V2;

        /// <summary>
        /// Setting the range here only updates the field; nothing reloads until LoadData runs.
        /// </summary>
        public DateTime Start_date
        {
            get
            {
                return start_date;
            }
            set
            {
                start_date = value;
            }
        }

        public DateTime End_date
        {
            get
            {
                return end_date;
            }
            set { end_date = value; }
        }

        /// <summary>
        /// Builds the tree from the HR_EMPLOYEE_LEAVE_NEW_V2 table of the data set, nesting rows by
        /// strGroup under strGroupId, and shows the group, group-id and name fields as text
        /// columns.
        /// </summary>
        public override void BindTreeList()
        {
            treeList.CreateTreeList(DataObject.DataSet.Tables[TableNames.HR_EMPLOYEE_LEAVE_NEW_V2], strGroup, strGroupId);

            treeList.SetTextColumn(DataObject.GetFieldInfo(strGroup), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(strGroupId), true);
            treeList.SetTextColumn(DataObject.GetFieldInfo(strName), true);

            treeList.BindData();

        }

        #region BindGrid

        /// <summary>
        /// Declares each grid column with its editor before BindData. Dates and times use FTSformat
        /// formats, total hours shows two decimals to match the rounding in DoViewGridValidating,
        /// and yes/no fields are check boxes.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(strLeaveId), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strLeaveCode), false, true);

            grid.SetDateColumn(DataObject.GetFieldInfo(strLeDate), "", "");

            grid.SetNumberColumn(DataObject.GetFieldInfo(strLeTotalHours), 2);

            grid.SetTextColumn(DataObject.GetFieldInfo(strLeTotal), false, true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(strFromTime), FTSformat.DateTimeFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(strToTime), FTSformat.DateTimeFormat);


            // The form-of-pay combo takes its choices from the HR_FORM_OF_PAY table of the same
            // data set, matches on FormOfPay.Provide_Id and shows only the name.
            grid.SetComboMultiColumn(
                DataObject.GetFieldInfo(strProvidePaidByClient),
                DataObject.DataSet.Tables[TableNames.HR_FORM_OF_PAY],
                FTSHRM.FormOfPay.Provide_Id,
                strProvidePaidByClient,
                ComboComType.NameOnly, false);

            grid.SetCheckColumn(DataObject.GetFieldInfo(strIsSuggest));
            // Status choices come from Hr_Employee_Leave_Status rather than from a table;
            // ViewGrid_RowCellStyle colours this column by its stored value.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(strStatus), Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));

            grid.SetTextColumn(DataObject.GetFieldInfo(strHandoverOverReason), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strHandoverOverNo), false, true);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(strHandoverOverDate), FTSformat.DateTimeFormat);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(strHandoverOverApproveDate), FTSformat.DateTimeFormat);
            grid.SetTextColumn(DataObject.GetFieldInfo(strReason), false, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(strRemarks), false, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(strGroup), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strGroupId), false, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(strName), false, true);

            grid.SetTextColumn(DataObject.GetFieldInfo(strEmployeeId), false, true);

            // Lookup text column; typing in it is handled by GridTextBoxLookup.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(strAbbreviation), false);

            grid.SetTextColumn(DataObject.GetFieldInfo(strOrgName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strLevelName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strLevelCatName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strShResourceDedType), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strFirstName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strMiddleName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strLastName), false, true);


            grid.SetCheckColumn(DataObject.GetFieldInfo(strHoBreaking));
            grid.SetCheckColumn(DataObject.GetFieldInfo(strChildTakeLeave));
            grid.SetCheckColumn(DataObject.GetFieldInfo(strUseSabbatical));

            grid.SetTextColumn(DataObject.GetFieldInfo(strBankName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strSuggestStatus), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strSuggestStatusName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strAcctName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strAcctNo), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strBstBankName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strBstAccountNumber), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strBstAccountName), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strInitials), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo(strTaxId), false, true);

            // The validating hook is attached before binding, so edits to from and to times
            // recompute total hours; the cell-style hook is attached after BindData.
            grid.ViewGrid.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(DoViewGridValidating);

            grid.BindData();
            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
        }

        #endregion BindGrid

        #region LoadData

        /// <summary>
        /// The first call only creates the data object and its typed alias, then returns without
        /// loading. Later calls fill the parameter table once, while FormName is still empty, then
        /// copy the range to the object and load. For example, pressing View after construction
        /// takes the second branch: it fills ParaSQL with the quoted start and end dates, then
        /// loads.
        /// </summary>
        public override void LoadData()
        {
            if (DataObject == null)
            {
                DataObject = new Hr_Employee_Leave_New_V2(GARRERIAMain, true);
                mHr_Employee_Leave_New_V2 = (Hr_Employee_Leave_New_V2)DataObject;
                return;
            }
            else
            {
                // An empty FormName marks an object whose SQL parameters were never set. Storing
                // the form name makes this block run only once per data object.
                if (mHr_Employee_Leave_New_V2.FormName.CompareTo(string.Empty) == 0)
                {
                    mHr_Employee_Leave_New_V2.FormName = Name;
                    mHr_Employee_Leave_New_V2.ParaSQL = new Hashtable();
                    // Dates are formatted with FTSformat.DateFormat, wrapped in strQuote, and
                    // keyed by the StartDate and EndDate names of the data class.
                    mHr_Employee_Leave_New_V2.ParaSQL.Add(Hr_Employee_Leave_New_V2.StartDate, strQuote + start_date.ToString(FTSformat.DateFormat) + strQuote);
                    mHr_Employee_Leave_New_V2.ParaSQL.Add(Hr_Employee_Leave_New_V2.EndDate, strQuote + end_date.ToString(FTSformat.DateFormat) + strQuote);
                }
            }

            // The typed dates are refreshed on every load. ParaSQL is refreshed only by the
            // first-time setup above or by btn_View_Click.
            mHr_Employee_Leave_New_V2.Start_Date = start_date;
            mHr_Employee_Leave_New_V2.End_Date = end_date;
            mHr_Employee_Leave_New_V2.LoadData();
        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod and selects the first entry
        /// whose start and end both equal the given dates; with no exact match, the selection stays
        /// as Set left it. The date editors always receive the given dates, so a range that matches
        /// no period still shows.
        /// </summary>
        private void LoadPeriodCombobox(DateTime dstart, DateTime dend)
        {
            ArrayList reportPeriod = ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cb_Period.Set(reportPeriod);

            for (int i = 0; i < cb_Period.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod re = (ReportPeriod)cb_Period.ComboBox.Properties.Items[i];
                if (re.DayStart == dstart)
                {
                    if (re.DayEnd == dend)
                    {
                        cb_Period.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            ed_startdate.DateTime.EditValue = dstart;
            ed_enddate.DateTime.EditValue = dend;
        }

        #endregion LoadData

        #region event

        /// <summary>
        /// Copies the selected period into the range fields and the date editors; data is not
        /// reloaded until View is pressed.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod re = (ReportPeriod)cb_Period.ComboBox.SelectedItem;
                start_date = re.DayStart;
                end_date = re.DayEnd;
                ed_startdate.DateTime.EditValue = re.DayStart;
                ed_enddate.DateTime.EditValue = re.DayEnd;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion event

        #region handle event

        /// <summary>
        /// Handles lookups only for the abbreviation column, comparing the upper-cased field name.
        /// It searches the org-structure table by abbreviation and passes strAbbreviation and
        /// strOrgName as both field lists, so the chosen entry fills both columns.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals(strAbbreviation))
                {
                    ProcessLookupColumn(gr, textbox, FTSHRM.Hr_OrgStructure.TableName,
                        FTSHRM.Hr_OrgStructure.Abbreviation, nrow, ncol,
                        new string[] { strAbbreviation, strOrgName },
                        new string[] { strAbbreviation, strOrgName });
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs while a cell editor is validated. It writes the new value into the data at once,
        /// commits the binding and the data object, then checks the from/to order on the underlying
        /// row.
        /// </summary>
        private void DoViewGridValidating(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
                DevExpress.XtraGrid.Columns.GridColumn col = view.FocusedColumn;
                int currentRow = view.FocusedRowHandle;
                // Negative handles, such as group rows or the new-item row, are not data rows, so
                // nothing is written.
                if (currentRow < 0)
                    return;

                // The value is stored before validation ends, so the check below reads the edited
                // time rather than the old one.
                grid.Datagrid.SetValue(currentRow, col.FieldName, e.Value);

                this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                DataObject.EndEdit();

                DataRow row = view.GetDataRow(currentRow);
                if (row != null)
                {
                    // Both times are converted from their text. A blank cell makes the conversion
                    // throw, and the catch below passes that to the exception manager.
                    if (Convert.ToDateTime(row[strFromTime].ToString()) <= Convert.ToDateTime(row[strToTime].ToString()))
                    {
                        string colname = col.FieldName.ToUpper();
                        if (colname.Equals(strFromTime))
                        {
                            // Total hours is to minus from, rounded to 2 decimals; for example,
                            // 08:00 to 12:30 gives 4.5. A null editor value leaves the old total.
                            if (e.Value != null)
                                row[strLeTotalHours] = Math.Round(Convert.ToDecimal((Convert.ToDateTime(row[strToTime].ToString()) - Convert.ToDateTime(row[strFromTime].ToString())).TotalHours), 2);

                        }
                        else if (colname.Equals(strToTime))
                        {
                            if (e.Value != null)
                                row[strLeTotalHours] = Math.Round(Convert.ToDecimal((Convert.ToDateTime(row[strToTime].ToString()) - Convert.ToDateTime(row[strFromTime].ToString())).TotalHours), 2);

                        }
                    }
                    else
                    {
                        // When from is later than to, only a message is shown; the edited value
                        // stays in the row and total hours is not updated.
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(GARRERIAMain.ResourceManager.GetString("MSG_30201_Time"), DataObject.TableName, col.FieldName));
                    }
                }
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
        /// Resizes the row indicator after the base handling runs, so row numbers fit the current
        /// row count.
        /// </summary>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            base.FocusedNodeChanged(node);
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// Colours only data-row cells of the suggestion-status-name and status columns: green for
        /// approved or OK, red for cancel. It also registers that colour with the grid for the
        /// cell's display text. Any exception inside a colouring block is discarded, and the cell
        /// keeps its default appearance.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle < 0)
                    return;

                // The colour depends on the raw strSuggestStatus code, compared with
                // Job_Tran_Status values, while the coloured cell shows the name column.
                if (e.Column.FieldName.StringEquals(strSuggestStatusName))
                {
                    DataRowView dr = (DataRowView)grid.ViewGrid.GetRow(e.RowHandle);
                    try
                    {
                        if (dr[strSuggestStatus].ToString().Equals(Job_Tran_Status.APPROVED))
                        {
                            e.Appearance.BackColor = Color.Green;
                            grid.AddListItemCellColor(
                                        e.Column.FieldName,
                                    grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Green);
                        }
                        if (dr[strSuggestStatus].ToString().Equals(Job_Tran_Status.CANCEL))
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(
                                        e.Column.FieldName,
                                    grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Red);
                        }
                    }
                    catch (Exception ex) { }
                }
                if (e.Column.FieldName.StringEquals(strStatus))
                {
                    try
                    {
                        // Status comparisons use StringEquals on the cell value's text against
                        // Hr_Employee_Leave_Status.OK and Cancel.
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, strStatus).ToString().StringEquals(Hr_Employee_Leave_Status.OK))
                        {
                            e.Appearance.BackColor = Color.Green;
                            grid.AddListItemCellColor(
                                        e.Column.FieldName,
                                    grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Green);
                        }
                        if (grid.ViewGrid.GetRowCellValue(e.RowHandle, strStatus).ToString().StringEquals(Hr_Employee_Leave_Status.Cancel))
                        {
                            e.Appearance.BackColor = Color.Red;
                            grid.AddListItemCellColor(
                                        e.Column.FieldName,
                                    grid.ViewGrid.GetRowCellDisplayText(e.RowHandle, e.Column.FieldName).ToString(),
                                    Color.Red);
                        }
                    }
                    catch (Exception ex) { }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Returns the detail-edit form type for a table from the HRM dictionary map; GetFrmDicList
        /// uses the shared UI map instead.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion handle event

        /// <summary>
        /// Reads the range from the date editors, so manual edits override the selected period. It
        /// then updates any existing SQL parameters and reloads; any error is shown in a message
        /// box.
        /// </summary>
        private void btn_View_Click(object sender, EventArgs e)
        {
            try
            {
                start_date = Convert.ToDateTime(ed_startdate.DateTime.EditValue);
                end_date = Convert.ToDateTime(ed_enddate.DateTime.EditValue);
                // When ParaSQL is null, nothing is written here; LoadData builds it from the
                // fields if FormName is still empty.
                if (mHr_Employee_Leave_New_V2.ParaSQL != null)
                {
                    mHr_Employee_Leave_New_V2.ParaSQL[Hr_Employee_Leave_New_V2.StartDate] = strQuote + start_date.ToString(FTSformat.DateFormat) + strQuote;
                    mHr_Employee_Leave_New_V2.ParaSQL[Hr_Employee_Leave_New_V2.EndDate] = strQuote + end_date.ToString(FTSformat.DateFormat) + strQuote;
                }

                LoadData();

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
