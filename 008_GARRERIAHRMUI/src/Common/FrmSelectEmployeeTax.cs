/*
 * Lets the user pick one or more employees for a report period, with optional contract-type or
 * position filters, and hands them back to the caller as a DataTable in TblResult. The full
 * constructor runs a fixed order: period combo, organization tree, grid, layout, employee data,
 * rechecking the ids passed in selectedRow, the contract-type list and finally the grid filter.
 * Later reloads go through btnFind_Click, which copies the date boxes into _dayFrom and _dayTo,
 * reloads the Hr_Employee_View_Quick object held in _oEmployee, reapplies the filter and rechecks
 * the preselected rows. The show-all checkbox and the position combo only set properties on
 * _oEmployee and start no reload. Accepting returns the Checked rows in multi-select mode, or the
 * focused row otherwise, and closes with OK.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using System.Drawing;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.Common
{
    public partial class FrmSelectEmployeeTax : FrmDataEditList
    {
        #region Khai bao bien

        // Doi tuong nhan vien
        private Hr_Employee_View_Quick _oEmployee;
        // Cho phep chon nhieu dong
        private bool _isMultiSelect = false;
        // Show all employee expires
        private bool _isShowAll = false;
        //Data get values
        private DataTable _tblResult;
        /// <summary>
        /// Filled only on the first LoadData call, from the cached timekeeping info in SystemVars.
        /// </summary>
        private string _curEmployeeType = string.Empty;
        /// <summary>
        /// Default employee status, set on the first LoadData call; SetFilterGrid reads it.
        /// </summary>
        private string _curEmployeeStatus = string.Empty;
        /// <summary>
        /// Organization id from the same cached timekeeping info, set on the first LoadData call.
        /// </summary>
        private string _curPrOrgId = string.Empty;
        /// <summary>
        /// Organization passed in as pr_org_id; every reload copies it into _oEmployee.Pr_Org_ID.
        /// </summary>
        private string _employee_org_id = string.Empty;
        /// <summary>
        /// _dayFrom and _dayTo are the period sent to _oEmployee on reload; cbTime_ComboChanged and
        /// btnFind_Click overwrite them.
        /// </summary>
        private DateTime _dayFrom = DateTime.Today;
        private DateTime _dayTo = DateTime.Today;
        private DateTime _cutOffDate = DateTime.Today;

        /// <summary>
        /// select row
        /// </summary>
        private string _selectedRow = string.Empty;

        private string _contractType = string.Empty;
        private string _positionType = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls; none of the data, tree or filter steps of the other
        /// constructor run, so _oEmployee stays null.
        /// </summary>
        public FrmSelectEmployeeTax()
        {
            InitializeComponent();
        }

        /// <summary>
        /// selectedRow is a ';'-separated list of employee ids to precheck, and pr_org_id limits
        /// the organization used on reload.
        /// </summary>
        public FrmSelectEmployeeTax(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string selectedRow = "", bool isMultiSelect = true, string contractType = "", string positionType = "", string pr_org_id = "")
            : base(ftsmain)
        {
            // Every field is reset first, then the arguments are copied in; the cached type,
            // status and organization ids stay empty until LoadData runs.
            _contractType = string.Empty;
            _positionType = string.Empty;
            _dayFrom = DateTime.Today;
            _dayTo = DateTime.Today;
            _cutOffDate = DateTime.Today;

            _curEmployeeType = string.Empty;
            _curEmployeeStatus = string.Empty;
            _selectedRow = string.Empty;
            _curPrOrgId = string.Empty;
            _employee_org_id = string.Empty;

            _selectedRow = selectedRow;
            _isMultiSelect = isMultiSelect;
            _contractType = contractType;
            _positionType = positionType;
            _dayFrom = day_start;
            _dayTo = day_end;
            _employee_org_id = pr_org_id;

            // Must come before LoadReportPeriod, which writes into cbTime and the two date boxes
            // created here.
            InitializeComponent();

            // _isShowAll is still false at this point, so the normal period list is loaded, not
            // the monthly one.
            LoadReportPeriod(day_start, day_end);

            // Tree nodes and grid rows are related through Pr_Org_ID, and the tree's hierarchy
            // through Parent_Pr_Org_ID.
            RelTreeListIdField = SystemTable.Hr_Pr_Org_GetFieldName(HrPrOrg.Pr_Org_ID);
            RelGridIdField = SystemTable.Hr_Pr_Org_GetFieldName(HrPrOrg.Pr_Org_ID);
            ParentRelGridIdField = SystemTable.Hr_Pr_Org_GetFieldName(HrPrOrg.Parent_Pr_Org_ID);

            ShowTreeList = true;

            BindTreeList();

            ConfigTreeList();

            // Focuses the first root node only when the tree has any nodes, so an empty
            // organization table is skipped.
            if (treeList.Nodes.Count > 0)
            {
                treeList.SetFocusedNode(treeList.Nodes[0]);
            }

            ConfigGrid();

            LoadLayout();

            // Must run before InitDefaultValues and InitComboCboContractType, both of which read
            // _oEmployee that this call creates.
            LoadData();

            // Rechecks the rows listed in selectedRow.
            InitDefaultValues();

            // Also preselects the empty choice in cbParentPosition, which SetFilterGrid reads
            // next.
            InitComboCboContractType();

            // Runs last because it needs the combo value and the end date set by the steps above.
            SetFilterGrid();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Null until Accept is clicked; after an OK result it holds rows with the same columns as
        /// the employee table, or no rows when nothing was checked.
        /// </summary>
        public DataTable TblResult
        {
            get { return _tblResult; }
            set
            {
                _tblResult = value;
            }
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Fills cbTime with report periods and selects the one matching dayfrom, writing that
        /// period's start and end into the date boxes.
        /// </summary>
        private void LoadReportPeriod(DateTime dayfrom, DateTime dayto)
        {
            ArrayList reportPeriodArrList;

            // Show-all mode uses the monthly PR period list, keeps the first entry, fills the
            // position combo and skips the month matching below.
            if (_isShowAll)
            {
                reportPeriodArrList = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain);
                cbTime.Set(reportPeriodArrList);
                cbTime.ComboBox.SelectedIndex = 0;
                InitComboPostionType();
                return;
            }
            else
            {
                reportPeriodArrList = ReportPeriod.LoadReportPeriod(GARRERIAMain);
                cbTime.Set(reportPeriodArrList);
                cbTime.ComboBox.SelectedIndex = 0;
            }

            // The first item that matches wins, so list order matters. An item matches when it
            // starts in the same year and month as dayfrom, or when it is a January period of any
            // other year than _dayFrom. A January period of another year is taken only when no
            // period starts in the month of dayfrom. If nothing matches, index 0 set above
            // stays and the date boxes are not filled here.
            bool hasExactPeriod = cbTime.ComboBox.Properties.Items.Cast<ReportPeriod>().Any(p => p.DayStart.Year == dayfrom.Year && p.DayStart.Month == dayfrom.Month);
            // At the constructor call _dayFrom already equals dayfrom. Example: dayfrom in March
            // 2024 and list [Jan 2023, Feb 2024, Mar 2024]: an exact month exists, so Jan 2023 is
            // passed over and index 2 is chosen. With list [Jan 2023, Feb 2024] no exact month
            // exists, so Jan 2023 matches first because its year is below 2024.
            for (int i = 0; i < cbTime.ComboBox.Properties.Items.Count; i++)
            {
                //for get default reportPeridID
                var item = (ReportPeriod)cbTime.ComboBox.Properties.Items[i];

                // case year == year and month == month
                // case year <  year(now) and month == 1
                // case year >  year(now) and month == 1
                if ((item.DayStart.Year == dayfrom.Year && item.DayStart.Month == dayfrom.Month) ||
                    (!hasExactPeriod && item.DayStart.Year < _dayFrom.Year && item.DayStart.Month == 1) ||
                    (!hasExactPeriod && item.DayStart.Year > _dayFrom.Year && item.DayStart.Month == 1))
                {
                    // The date boxes are written directly as well as through the selected index.
                    cbTime.ComboBox.SelectedIndex = i;
                    dtDayStart.DateTime.EditValue = item.DayStart;
                    dtDayEnd.DateTime.EditValue = item.DayEnd;
                    break;
                }
            }
        }

        /// <summary>
        /// The first call only creates the employee object and reads cached defaults; every later
        /// call pushes the organization and period into it and reloads.
        /// </summary>
        public override void LoadData()
        {
            // _oEmployee is null only on the first call, which is the one made from the
            // constructor.
            if (_oEmployee == null)
            {
                //init
                _curEmployeeStatus = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                _curEmployeeType = ((CacheInfo)GARRERIAMain.SystemVars[SystemVar.ViewTimeKeepingInfo]).Timekeeping_Type_Id.ToString();
                _curPrOrgId = ((CacheInfo)GARRERIAMain.SystemVars[SystemVar.ViewTimeKeepingInfo]).Pr_Org_ID.ToString();

                DataObject = new Hr_Employee_View_Quick(GARRERIAMain);
                _oEmployee = (Hr_Employee_View_Quick)DataObject;
            }
            else
            {
                // Values set here are what the reload uses, so _dayFrom and _dayTo must be updated
                // before this call.
                _oEmployee.Pr_Org_ID = _employee_org_id;
                _oEmployee.Day_Start = _dayFrom;
                _oEmployee.Day_End = _dayTo;

                _oEmployee.LoadData();
            }
        }

        /// <summary>
        /// Marks as checked every loaded row whose employee id appears in _selectedRow; rows not
        /// listed are left as they are.
        /// </summary>
        private void InitDefaultValues()
        {
            if (!string.IsNullOrEmpty(_selectedRow))
            {
                // Empty segments are dropped, so "E01;;E02;" yields E01 and E02; ids are compared
                // exactly, without trimming the list values.
                foreach (var value in _selectedRow.Split(new[] { ';' }).Where(c => c != string.Empty).ToList())
                {
                    foreach (DataRow row in _oEmployee.DataTable.Rows)
                    {
                        // Only the row value is trimmed before comparing, so "E01 " in the table
                        // matches "E01" in the list.
                        if (row[SystemTable.Hr_Employee_GetFieldName(HrEmployee.Employee_Id)].ToString().Trim() == value)
                        {
                            // Setting 1 again on a duplicate id changes nothing; btnSelect_Click
                            // later selects rows where Checked = 1.
                            row[SystemTable.GetFieldName(GARRERIAField.Checked)] = 1;
                            row.EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load Grid data
        /// </summary>
        public override void BindGrid()
        {
            // The grid is bound to the employee object's DataSet and table; each Set*Column call
            // below registers one field with its editor.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The check column is the one LoadLayout leaves editable and btnSelect_Click reads in
            // multi-select mode.
            grid.SetCheckColumn(DataObject.GetFieldInfo(GARRERIAField.Checked_Short));

            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Personal_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Fat_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Mot_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Spo_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Genealogy));
            // The sex column shows names from the employee sex list instead of the stored code.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Sex), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Birthday));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Birth_Place));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Ethnic_Origin_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Religion_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Ethnic_Origin));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Religion));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Mobile));
            grid.SetDateColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Date_Of_Issue));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Issued_Place));
            grid.SetDateColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Other_Paper_Exp_Date));
            grid.SetDateColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Work_On));
            grid.SetDateColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Work_Off));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Note));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Account));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Bank_Account));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Account_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Reasion));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Employee_Id_Old));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Position_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(PrPosition.Pr_Position_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Position_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Position_Name));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrEmployee.Contract_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrContractType.Contract_Type_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Contract.Contract_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Contract.Contract_Code));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Contract.Employee_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Contract.Contract_Type_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Contract.Contract_Type_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrContractType.Contract_Type_Id));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Contract.Contract_Day_Start));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Contract.Contract_Day_End));
            // Organization, organization child and department columns show names looked up in
            // tables of the same DataSet, matched on their id fields.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Org_ID), DataObject.DataSet.Tables[SystemTable.GetTableName(SystemTable.Hr_Pr_Org)], HrPrOrg.Pr_Org_ID, HrPrOrg.Pr_Org_Name);
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Org_Code));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Org_Child_ID), DataObject.DataSet.Tables[SystemTable.GetTableName(SystemTable.Hr_Pr_Org_Child)], HrPrOrgChild.Pr_Org_Child_ID, HrPrOrg.Pr_Org_ID);
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Pr_Org_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrgChild.Pr_Org_Child_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Parent_Pr_Org_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Header_Pr_Org_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Pr_Org_Address));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Department_Id), DataObject.DataSet.Tables[SystemTable.GetTableName(SystemTable.Hr_Pr_Department)], HrPrDepartment.Pr_Department_Id, HrPrDepartment.Pr_Department_Name);
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Department_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Department_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrDepartment.Pr_Org_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrDepartment.Is_Department));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrDepartment.Parent_Pr_Department_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrDepartment.Pr_Department_High_Id));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrPrOrgChild.Pr_Org_Child_ID), DataObject.DataSet.Tables[SystemTable.GetTableName(SystemTable.Hr_Pr_Org_Child)], HrPrOrgChild.Pr_Org_Child_ID, HrPrOrgChild.Pr_Org_Child_Name);
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Org_Child_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Pr_Org_Code));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Pr_Org_Parent_Address));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrOrgChild.Pr_Org_Child_Address));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Position_Child_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrPositionChild.Pr_Position_Child_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrPrPositionChild.Pr_Position_Parent_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(PrPosition.Pr_Position_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(PrPosition.Pr_Position_Name));
            grid.SetTextColumn(DataObject.GetFieldInfo(PrPosition.Is_Child_Position));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Position_Parent_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(HrEmployee.Pr_Position_Top_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(PrParentPosition.Pr_Position_Child_Parent_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(PrPosition.Parent_Pr_Position_Id));
            grid.SetTextColumn(DataObject.GetFieldInfo(PrPosition.Pr_Position_Header_Id));
            grid.SetDateColumn(DataObject.GetFieldInfo(HrEmployee.RecordDate));

            // Binding happens after all columns are registered, then the cell-style handler is
            // attached to the view.
            grid.BindData();

            grid.ViewGrid.RowCellStyle += ViewGrid_RowCellStyle;
        }

        /// <summary>
        /// Load tree employee
        /// </summary>
        public override void BindTreeList()
        {
            // The tree is built from the organization table, keyed by Pr_Org_ID and nested by
            // Parent_Pr_Org_ID.
            treeList.CreateTreeList(DataObject.DataSet.Tables[SystemTable.GetTableName(SystemTable.Hr_Pr_Org)], SystemTable.Hr_Pr_Org_GetFieldName(HrPrOrg.Pr_Org_ID), SystemTable.Hr_Pr_Org_GetFieldName(HrPrOrg.Parent_Pr_Org_ID));

            treeList.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Pr_Org_ID));
            treeList.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Parent_Pr_Org_ID));
            treeList.SetTextColumn(DataObject.GetFieldInfo(HrPrOrg.Pr_Org_Code));

            treeList.BindData();
        }

        /// <summary>
        /// Sự kiện treeList focused changed
        /// </summary>
        /// <param name="node"></param>
        public override void FocusedNodeChanged(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // Only resizes the row indicator to the current row count; changing node loads no data
            // here.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Thiết lập thông số ban đầu cho Grid
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first, then this form's overrides on top of it.
            base.LoadLayout(ftsmain);

            // SaveLayout relies on this: the grid's context menu is the same contextMenuStrip read
            // there.
            grid.ContextMenuStrip = contextMenuStrip;
            grid.ViewGrid.ColumnPanelRowHeight = 40;

            // Hides the base context menu and the new, copy, delete, save and config toolbar
            // buttons.
            ShowContextMenu = false;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.DeleteVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;
            ToolBar.SaveVisible = BarItemVisibility.Never;
            ToolBar.ConfigVisible = BarItemVisibility.Never;
            // Every column is made read-only, then the Checked column alone is made editable again
            // below, so this loop must come first.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.OptionsColumn.AllowEdit = false;
            }

            //single or multi
            if (_isMultiSelect)
            {
                // Multi-select lets several rows be selected for the copy-to-column menu; the
                // returned rows still come from the Checked column.
                grid.ViewGrid.OptionsSelection.MultiSelect = true;
            }
            // Without this line the user could not tick rows after the loop above.
            grid.ViewGrid.Columns[SystemTable.Hr_Employee_GetFieldName(HrEmployee.Checked)].OptionsColumn.AllowEdit = true;
        }
        /// <summary>
        /// Dinh nghia layout Grid
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before matching the constants; both listed fields
                // open the same position lookup, and other fields do nothing.
                DataRow drv = gr.ViewGrid.GetDataRow(nrow);
                string sLook_fld = ncol.FieldName.ToUpper();
                switch (sLook_fld)
                {
                    case HrEmployee.Pr_Position_Id:
                        ProcessLookupColumn(gr, textbox, SystemTable.Hr_Pr_Position, HrPrPosition.Pr_Position_Name, nrow, ncol, null, null);
                        break;
                    case HrEmployee.Employee_Id:
                        ProcessLookupColumn(gr, textbox, SystemTable.Hr_Pr_Position, HrPrPosition.Pr_Position_Name, nrow, ncol, null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative handles are not data rows and are skipped.
                if (e.RowHandle >= 0)
                {
                    // A Checked value above zero paints the cell red, so ticked rows stand out;
                    // the Status column follows the same rule.
                    if (e.Column.FieldName == SystemTable.GetFieldName(GARRERIAField.Checked))
                    {
                        // A value that cannot be converted to a number raises an exception, which
                        // goes to the exception manager instead of stopping the paint.
                        if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, SystemTable.GetFieldName(GARRERIAField.Checked))) > 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                    else if (e.Column.FieldName == GARRERIAField.Status)
                    {
                        if (Convert.ToInt16(grid.ViewGrid.GetRowCellValue(e.RowHandle, GARRERIAField.Status)) > 0)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Kiem tra du lieu moi thay doi trong luc nhap
        /// </summary>
        /// <returns></returns>
        protected override ChangedStatus CheckChanged()
        {
            // Always reports no change, so the base form sees no pending edits while rows are
            // ticked.
            return ChangedStatus.NoChange;
        }

        /// <summary>
        /// Chèn nhiều dữ liệu 1 cột
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cms_InsertValue_ColumnClick(object sender, EventArgs e)
        {
            try
            {
                // Focused row, selected rows, current column and its editable flag are read before
                // the dialog opens.
                int index = grid.ViewGrid.FocusedRowHandle;
                int[] rows = grid.ViewGrid.GetSelectedRows();
                string currentColumnName = grid.CurrentColumnName;
                bool isEdit = grid.ViewGrid.Columns[currentColumnName].OptionsColumn.AllowEdit;

                // Edit permission is checked and pending edits are committed before any value is
                // written.
                CheckSecurityBussiess(DataAction.EditAction);
                EndEdit();

                // After LoadLayout only the Checked column is editable, so in practice this fills
                // Checked for all selected rows.
                if (isEdit)
                {
                    if (index >= 0)
                    {
                        GridColumn column = grid.ViewGrid.Columns[currentColumnName];

                        // The dialog asks for one value for the current column; frm.value is
                        // written only on OK.
                        FrmAdd_Value_Column_Permission frm = new FrmAdd_Value_Column_Permission(GARRERIAMain, column);
                        DialogResult result = frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            try
                            {
                                ArrayList arrRow = new ArrayList();
                                // Negative handles in the selection are skipped, and the data rows
                                // are collected before any write.
                                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                                {
                                    if (rows[i] >= 0)
                                    {
                                        arrRow.Add(grid.ViewGrid.GetDataRow(rows[i]));
                                    }
                                }

                                // BeginUpdate and EndUpdate wrap the writes so the view repaints
                                // once, and EndUpdate runs even if a write fails.
                                grid.ViewGrid.BeginUpdate();
                                for (int j = 0; j < arrRow.Count; j++)
                                {
                                    DataRow drv = (DataRow)arrRow[j];
                                    drv[currentColumnName] = frm.value;
                                    drv.EndEdit();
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
                    // Shown when the current column is read-only.
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceKey.EditWithFirstColumn, ResourceMessage.Message001));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lưu thông số ban đầu khi nhập
        /// </summary>
        /// <param name="ftsmain"></param>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            // The base layout is saved first, then each context menu item's state.
            base.SaveLayout(ftsmain);
            if (contextMenuStrip != null)
            {
                ToolStripItem menu = null;
                for (int i = 0; i < contextMenuStrip.Items.Count; i++)
                {
                    // The grid's menu is contextMenuStrip itself, so this indexer and the one
                    // below read the same item; separators are not saved.
                    if (!(((System.Windows.Forms.Control)grid).ContextMenuStrip.Items[i] is ToolStripSeparator))
                    {
                        menu = contextMenuStrip.Items[i];
                        // Stores the item's name, Available flag, width and image index under this
                        // form's Name.
                        GARRERIAMain.GridManager.SetGridLayoutInfo(Name, SystemTable.ColumnPermission, menu.Name, false, menu.Available, menu.Width, menu.ImageIndex, 0, false, true, false, TableField.ContextMenuStrip, string.Empty);
                    }

                }
            }
        }
        #endregion

        #region  Event Handler

        /// <summary>
        /// Choose employees data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Multi-select returns every row ticked in the Checked column; DataTable.Select
                // ignores the grid filter, so ticked rows hidden by the filter are returned too.
                if (_isMultiSelect)
                {
                    // Only rows whose Checked value is 1 are returned; with no row checked the
                    // result is an empty table of the same columns.
                    DataRow[] checkedRows = _oEmployee.DataTable.Select(GARRERIAField.Checked + " = 1");
                    TblResult = checkedRows.Length > 0 ? checkedRows.CopyToDataTable() : _oEmployee.DataTable.Clone();
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // With no focused data row the user gets an error message and the dialog stays
                    // open.
                    if (grid.ViewGrid.FocusedRowHandle < 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ResourceKey.Lang_Common_MustBeChooseEmployee, ResourceMessage.Lang_Common_MustBeChooseEmployee));
                        return;
                    }

                    DataRow drv = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);

                    // Clone copies only the columns, and ImportRow adds a copy of the focused row,
                    // so the result has exactly one row.
                    TblResult = _oEmployee.DataTable.Clone();
                    TblResult.ImportRow(drv);

                    DialogResult = DialogResult.OK;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
            finally
            {
                // Hides the wait dialog whether the selection succeeded or failed.
                GARRERIAMain.WaitDialogHide();
            }
        }

        /// <summary>
        /// Close form 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes with Cancel; TblResult keeps whatever it held before.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Choose cb ReportPeriod
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbTime_ComboChanged(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Only GARRERIAException is caught here, so any other error from this cast or the
                // date assignment propagates to the caller.
                var reportPeriod = (ReportPeriod)cbTime.ComboBox.SelectedItem;
                // Only the fields and date boxes change; employees are not reloaded until Refresh
                // is clicked.
                _dayFrom = reportPeriod.DayStart;
                _dayTo = reportPeriod.DayEnd;
                dtDayStart.DateTime.EditValue = _dayFrom;
                dtDayEnd.DateTime.EditValue = _dayTo;
            }
            catch (GARRERIAException ex)
            {
                 GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // The boxes are read again because the user may have edited them after picking a
            // period; Convert.ToDateTime returns DateTime.MinValue for a null value.
            _dayFrom = Convert.ToDateTime(dtDayStart.DateTime.EditValue);
            _dayTo = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);

            // Reload, then filter, then recheck: InitDefaultValues comes last so the ticks land on
            // the newly loaded rows.
            LoadData();
            SetFilterGrid();
            InitDefaultValues();
        }

        private void InitComboCboContractType()
        {
            // The first entry carries the empty value, which SetFilterGrid treats as no filter.
            var itemList = new List<ItemCombobox>();
            itemList.Add(new ItemCombobox(GARRERIAConstant.EmptyValue, GARRERIAMain.ResourceManager.GetLocalizedText(ResourceKey.Common_PleaseSelect, ResourceMessage.Common_SelectAll)));
            // Only contract types whose Active field is true are listed.
            foreach (DataRow maInfo in _oEmployee.DataSet.Tables[SystemTable.GetTableName(SystemTable.Hr_Contract_Type)].Rows)
            {
                if (Convert.ToBoolean(maInfo[SystemTable.Hr_Contract_Type_GetFieldName(HrContractType.Active)]))
                {
                    itemList.Add(new ItemCombobox(maInfo[SystemTable.Hr_Contract_Type_GetFieldName(HrContractType.Contract_Type_Id)].ToString(), maInfo[SystemTable.Hr_Contract_Type_GetFieldName(HrContractType.Contract_Type_Name)].ToString()));
                }
            }
            // The two expiry choices are added after the contract types; their ids are the
            // ViewHrFilter constants SetFilterGrid tests for. Example: types A (active) and B
            // (inactive) give the list empty, A, expired, expiring within 30 days.
            itemList.Add(new ItemCombobox(ViewHrFilter.Hr_Contract_Type_Contract_Type_Id, GARRERIAMain.ResourceManager.GetLocalizedText(ResourceKey.Common_ContractExpires, ResourceMessage.Common_ContractExpires)));
            itemList.Add(new ItemCombobox(ViewHrFilter.Hr_Contract_Day_End, GARRERIAMain.ResourceManager.GetLocalizedText(ResourceKey.Common_ContractExpires30Days, ResourceMessage.Common_ContractExpires30Days)));

            // The contract-type list is bound to cbParentPosition, shown by name and keyed by
            // contract type id.
            cbParentPosition.Set(itemList, SystemTable.Hr_Contract_Type_GetFieldName(HrContractType.Contract_Type_Name), SystemTable.Hr_Contract_Type_GetFieldName(HrContractType.Contract_Type_Id));
            // Preselects the empty choice, which applies no filter.
            cbParentPosition.ComboBox.EditValue = GARRERIAConstant.EmptyValue;
            // cbContractType is locked while show-all is on; at construction _isShowAll is false,
            // so it stays editable.
            cbContractType.ComboBox.Properties.ReadOnly = _isShowAll;
        }

        private void SetFilterGrid()
        {
            try
            {
                // In show-all mode every column filter is removed and the combo choice is ignored.
                if (_isShowAll)
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.UpdateSummary();
                    return;
                }

                // The value comes from cbParentPosition, which holds the contract-type list built
                // in InitComboCboContractType.
                var dataId = cbParentPosition.ComboBox.EditValue.ToString();
                var dataIdDefault = _curEmployeeStatus;
                // The end date is converted by Functions.ParseDateAccess into the form used inside
                // the filter strings below.
                var toDate = Convert.ToDateTime(dtDayEnd.DateTime.EditValue);
                var toDate1 = Functions.ParseDateAccess(toDate);

                // Empty choice: filters are cleared and every loaded employee is shown.
                if (dataId == GARRERIAConstant.EmptyValue)
                {
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.UpdateSummary();
                }
                else if (dataId == ViewHrFilter.Hr_Contract_Day_End)
                {
                    // Both expiry options filter Employee_Id through an In list returned by the
                    // employee object, combined with a Contract_Day_End bound taken from
                    // the end date in dtDayEnd.
                    string contractEndDayToFilter = _oEmployee.GetListEmployeeId();
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.Columns[SystemTable.Hr_Employee_GetFieldName(HrEmployee.Employee_Id)].FilterInfo = new ColumnFilterInfo(String.Format("[{0}] In ({1}) AND [{2}] <= {3}", SystemTable.Hr_Employee_GetFieldName(HrEmployee.Employee_Id), contractEndDayToFilter, SystemTable.Hr_Contract_GetFieldName(Hr_Contract.Contract_Day_End), toDate1));
                    grid.ViewGrid.UpdateSummary();
                }
                else if (dataId == ViewHrFilter.Hr_Contract_Type_Contract_Type_Id)
                {
                    //Lấy list EmployeeId mà có ngày HetHan nằm trong khoảng Ngày bắt đầu - Ngày kết thúc
                    string contractEndDayToFilter = _oEmployee.GetListEmployeeIdExpires();
                    grid.ViewGrid.ClearColumnsFilter();
                    grid.ViewGrid.Columns[SystemTable.Hr_Employee_GetFieldName(HrEmployee.Employee_Id)].FilterInfo = new ColumnFilterInfo(String.Format("[{0}] In ({1}) AND [{2}] <= {3}", SystemTable.Hr_Employee_GetFieldName(HrEmployee.Employee_Id), contractEndDayToFilter, SystemTable.Hr_Contract_GetFieldName(Hr_Contract.Contract_Day_End), toDate1));
                    grid.ViewGrid.UpdateSummary();
                }
                else
                {
                    // A plain contract type keeps rows of that type whose contract ends on or
                    // after the end date. Example: type HD1 and end date 31 January keeps HD1 rows
                    // with Contract_Day_End on or after 31 January.
                    grid.ViewGrid.ClearColumnsFilter();
                    // Filters are cleared first so a previous choice does not stay combined with
                    // this one.
                    grid.ViewGrid.Columns[SystemTable.Hr_Contract_Type_GetFieldName(HrContractType.Contract_Type_Id)]
                        .FilterInfo = new ColumnFilterInfo(String.Format("[{0}] = '{1}'", SystemTable.Hr_Contract_Type_GetFieldName(HrContractType.Contract_Type_Id), dataId), dataId, dataId, ColumnFilterType.AutoFilter);
                    // The end-date bound is set on a second column, so both column filters apply
                    // together.
                    grid.ViewGrid.Columns[SystemTable.Hr_Contract_GetFieldName(Hr_Contract.Contract_Day_End)]
                        .FilterInfo = new ColumnFilterInfo(String.Format("[{0}] >= {1}", SystemTable.Hr_Contract_GetFieldName(Hr_Contract.Contract_Day_End), toDate1), toDate1, toDate1, ColumnFilterType.AutoFilter);
                    grid.ViewGrid.UpdateSummary();
                }
            }
            catch
            {
            }
        }

        private void InitComboPostionType()
        {
            try
            {
                // Loads the position list for the current user through a command named by
                // MethodConstant, with the user's employee id as its only parameter.
                const string spName = MethodConstant.P_Hr_Pr_Position_GetByGroupType;
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spName);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, SystemTable.Hr_Employee_GetFieldName(HrEmployee.Employee_Id), DbType.String, GARRERIAMain.UserInfo.EmployeeId);

                DataTable oData = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName.Hr_Pr_Position_List);
                // With rows, the combo is filled and its first position preselected; with none,
                // the value is set to empty.
                if (oData.Rows.Count > 0)
                {

                    // The position id is made the primary key before binding.
                    DataColumn[] keys = { oData.Columns[SystemTable.Hr_Pr_Position_GetFieldName(HrPrPosition.Pr_Position_Id)] };
                    oData.PrimaryKey = keys;

                    // The position list is bound to cbContractType and shown by name only.
                    cbContractType.Set(GARRERIAMain, oData, SystemTable.Hr_Pr_Position_GetFieldName(HrPrPosition.Pr_Position_Id), SystemTable.Hr_Pr_Position_GetFieldName(HrPrPosition.Pr_Position_Name), ComboComType.NameOnly, true);
                    cbContractType.ComboBox.EditValue = oData.Rows[0][SystemTable.Hr_Pr_Position_GetFieldName(HrPrPosition.Pr_Position_Id)].ToString();
                }
                else
                {
                    // An empty string here lets the change handlers call this method again when
                    // the value is empty.
                    cbContractType.ComboBox.EditValue = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The error is logged under this method's label and then passed on to the caller.
                ExceptionManager.SaveLogError("LoadDataComboboxParentPosition", ex);
                throw ex;
            }
        }

        private void chkShowAllEmployee_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Turning show-all on fills the position combo if it has no value, locks both
                // combos and passes the flag and position id to _oEmployee.
                if (chkShowAllEmployee.CheckBox.Checked)
                {
                    _isShowAll = true;
                    if (cbContractType.ComboBox.EditValue == null ||
                        string.IsNullOrEmpty(cbContractType.ComboBox.EditValue.ToString()))
                    {
                        InitComboPostionType();
                    }
                    // Both combos stay read-only while show-all is on, so the position passed to
                    // _oEmployee cannot change.
                    cbContractType.ComboBox.Properties.ReadOnly = _isShowAll;
                    cbParentPosition.ComboBox.Properties.ReadOnly = _isShowAll;

                    _oEmployee.IsShowSA = _isShowAll;
                    // After the fill above the value is a position id or an empty string.
                    _oEmployee.TimeKeepingTypeId = cbContractType.ComboBox.EditValue.ToString();
                }
                else
                {
                    // Turning show-all off only clears the flag and unlocks the combos; the
                    // position id last sent to _oEmployee is left as is.
                    _isShowAll = false;
                    _oEmployee.IsShowSA = _isShowAll;
                    cbContractType.ComboBox.Properties.ReadOnly = _isShowAll;
                    cbParentPosition.ComboBox.Properties.ReadOnly = _isShowAll;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
        }

        private void cbContractType_ComboChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty or null value reloads the position list first, which either preselects
                // the first position or sets an empty string.
                if ((cbContractType.ComboBox.EditValue != null &&
                     !String.IsNullOrEmpty(cbContractType.ComboBox.EditValue.ToString())) == false)
                {
                    InitComboPostionType();
                }
                // The current flag and position id are passed to _oEmployee on every change,
                // including when show-all is off.
                _oEmployee.IsShowSA = _isShowAll;
                _oEmployee.TimeKeepingTypeId = cbContractType.ComboBox.EditValue.ToString();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                OnError(new GARRERIAException(ex));
            }
        }

        #endregion

    }
}
