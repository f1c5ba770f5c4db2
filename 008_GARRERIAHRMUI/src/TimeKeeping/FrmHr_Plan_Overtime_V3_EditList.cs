/*
 * Shows overtime plan rows for the organization picked in a left-hand tree and lets the user
 * reload them for a date range, open related dialogs from a grid context menu, import rows from an
 * Excel sheet, export an employee table to a new Excel workbook through Office interop, and merge
 * employees chosen in a picker dialog into the loaded table. The constructor fixes the order:
 * relation fields, controls, date boxes and period list, then tree binding, grid setup and layout.
 * LoadData must have set DataObject before the tree and grid are bound, because both read its
 * DataSet. The fields _dBegin and _dEnd are the date range shared by filtering, locking checks,
 * export and copying. _orderExtendType comes from the focused tree node and feeds the export.
 * mPathFile and _orderfilepath are set when a file is confirmed and drive the sheet list and the
 * import that follows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.Common;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMReport.TimeKeeping;
using Pr_Sa_Lock_Type = GARRERIA.HRMBusiness.PR.Pr_Sa_Lock_Type;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Edit-list form over Hr_Plan_Overtime_V3 data; the base class supplies grid, treeList,
    /// DataObject and the relation properties set in the constructor.
    /// </summary>
    public class FrmHr_Plan_Overtime_V3_EditList : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Width passed to the _EMPLOYEE_ENROLL number column; LoadData reads it from a system
        /// variable, so LoadData has to run before BindGrid or the column gets 0.
        /// </summary>
        private int _iNumOfMaximunChar = 0;

        /// <summary>
        /// Typed alias of DataObject, assigned in LoadData; null until then, and every handler
        /// below dereferences it without a separate check.
        /// </summary>
        public Hr_Plan_Overtime_V3 mHr_Plan_Overtime_V3 = null;

        /// <summary>
        /// Index of the chosen sheet; reset to 0 when a file is confirmed and updated when the
        /// sheet combo changes.
        /// </summary>
        public int sheetindex;
        /// <summary>
        /// Created anew on each import click; cmb_ExcelSheet_ComboChange reads its FileName, so
        /// before the first import click it is null and that handler's catch shows the error text.
        /// </summary>
        private OpenFileDialog FileOpen;
        /// <summary>
        /// Full path of the confirmed Excel file; empty until OpenFile_FileOk runs, and
        /// cmdNextShift_Click refuses to import while it is empty.
        /// </summary>
        public string mPathFile = string.Empty;
        /// <summary>
        /// Extension of mPathFile including the dot, taken from the last '.', so a file named
        /// "plan.v2.xlsx" yields ".xlsx"; the comparisons against ".xls" and ".xlsx" are
        /// case-sensitive, so ".XLSX" does not match.
        /// </summary>
        private string _orderfilepath = string.Empty;
        /// <summary>
        /// Sheet rows waiting to be imported; replaced whenever a sheet is read and passed as a
        /// whole to Import_Hr_Plan_OverTime.
        /// </summary>
        public DataTable tblExcelColumn;

        /// <summary>
        /// ID of the focused organization node, stored as a string; ExportToExcel passes it to
        /// Get_Table_Employee to narrow the exported employees.
        /// </summary>
        private string _orderExtendType = string.Empty;

        /// <summary>
        /// Start of the working range; changed only by Cmd_Filter and by picking a period, so dates
        /// typed into the boxes count only after a filter run.
        /// </summary>
        private DateTime _dBegin = DateTime.Today;
        /// <summary>
        /// End of the working range, updated together with _dBegin.
        /// </summary>
        private DateTime _dEnd = DateTime.Today;
        private DateTime _dToday = DateTime.Today;

        private const string MSG_CANNOT_OPEN_FILE = "Không mở được file vừa kết xuất.";
        private const string MSG_ASK_OPEN_FILE = "Bạn có muốn mở file vừa kế xuất không?";
        private const string MSG_EXPORTING = "Đang kết xuất... Xin vui lòng chờ...";
        private const string MSG_EXPORT_CAPTION = "Kết xuất ra File Excel";

        /// <summary>
        /// Container that owns contextMenuStrip1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds only the controls; no data object, tree or grid binding is done, so this form has
        /// no rows to work on.
        /// </summary>
        public FrmHr_Plan_Overtime_V3_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Working constructor; the steps must stay in this order because the tree and grid setup
        /// read controls and DataObject created before them.
        /// </summary>
        public FrmHr_Plan_Overtime_V3_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            _dBegin = DateTime.Today;
            _dEnd = DateTime.Today;
            _dToday = DateTime.Today;
            mPathFile = string.Empty;
            _orderfilepath = string.Empty;
            _orderExtendType = string.Empty;

            // Tree and grid are related through the organization structure ID, with the parent
            // field giving the hierarchy; FocusedNodeChanged reads RelTreeListIdField to fill
            // _orderExtendType.
            RelTreeListIdField = Hr_Organization_Structure._ID;
            RelGridIdField = Hr_Organization_Structure._ID;
            ParentRelGridIdField = Hr_Organization_Structure._ID_PARENT;

            // Controls exist only after this call, so the date boxes and combo below cannot be
            // touched earlier.
            InitializeComponent();

            // Both boxes start at today, matching the single-day range the data object is created
            // with in LoadData.
            ndpStart_Date.DateTime.EditValue = _dBegin;
            ndpEnd_Date.DateTime.EditValue = _dEnd;

            // set format cho deWork_Date
            SetFormatDeWork_Date(_dBegin, _dEnd);

            // Gives the grid the menu whose three items all route to Cmd_Filter_Click.
            grid.ContextMenuStrip = contextMenuStrip1;

            ShowTreeList = true;
            // Needs the organization table in DataObject.DataSet, so DataObject must already be
            // loaded here.
            BindTreeList();

            ShowTextFooter = true;
            ConfigTreeList();
            ConfigGrid();
            LoadLayout();
            ShowContextMenu = true;
            // An empty tree focuses nothing, leaving _orderExtendType empty; otherwise the first
            // root node becomes the starting selection.
            if (treeList.Nodes.Count > 0)
            {
                this.treeList.SetFocusedNode(treeList.Nodes[0]);
            }
        }

        public override void LoadData()
        {
            // The data object is created with today as both date arguments; Cmd_Filter later
            // overwrites Start_date and End_date and reloads it.
            DataObject = new Hr_Plan_Overtime_V3(GARRERIAMain, _dToday, _dToday);
            mHr_Plan_Overtime_V3 = (Hr_Plan_Overtime_V3)DataObject;

            // The system variable is turned into text and then an integer, so a missing value
            // throws NullReferenceException and non-numeric text throws FormatException.
            _iNumOfMaximunChar = Convert.ToInt32(
                GARRERIAMain.SystemVars.GetSystemVar(SystemVars._TIMEKEEPING_CARD_ENROL_LENGTH).ToString()
            );
        }


        /// <summary>
        /// Declares every grid column from the data object's field info, then binds; the shift and
        /// overtime-result combos read their lists from tables named in the same DataSet, so those
        /// tables must be present after loading.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID), false, false);
            // Lookup column; typing an employee here is handled by GridTextBoxLookup, which also
            // fills the organization cells.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID_EMPLOYEE), true);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._EMPLOYEE_NAME), false, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ENROLL_NUMBER), 0);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID_ORGANIZATION));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ORGANIZATION_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID_ORGANIZATION_PARENT), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ORGANIZATION_CODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._FIRST_NAME), false, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._DWORK_DATE), "", "");
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._STIME), AppConst.VIET_NAM_TIME_FORMAT);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ETIME), AppConst.VIET_NAM_TIME_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ORDER_CODE), false, false);
            // Uses the width read from the system variable in LoadData.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._EMPLOYEE_ENROLL), _iNumOfMaximunChar);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID_LEAVE_STATUS), Hr_Employee_Leave_Status.GetEmployeeLeaveStatus(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._LEAVE_STATUS_NAME), false, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID_SHIFT_WORK), DataObject.DataSet.Tables[Hr_Shift_Time_Work._TABLE_NAME], Hr_Shift_Time_Work._NAME, Hr_Plan_Overtime_V3._ID_SHIFT_WORK, ComboComType.IDOnly, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID_RESULT_WORK_DAY), Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._COUNT_PER_DATE), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ALLOW_MEAL_NO_WORK), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ALLOW_MEAL_LABOR), 0);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._SEATWORK_STIME), AppConst.VIET_NAM_TIME_FORMAT);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._SEATWORK_ETIME), AppConst.VIET_NAM_TIME_FORMAT);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._MEAL_STIME), AppConst.VIET_NAM_TIME_FORMAT);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._MEAL_ETIME), AppConst.VIET_NAM_TIME_FORMAT);
            // The overtime-result list comes from a DataSet table looked up by the literal name
            // "Hr_ResultWork_OverTime" with display column "Name".
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._ID_RESULT_OVERTIME), DataObject.DataSet.Tables["Hr_ResultWork_OverTime"], "Name", Hr_Plan_Overtime_V3._ID_RESULT_OVERTIME, ComboComType.IDOnly, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._OBJECT_WORK_CODE), false, false);
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_Plan_Overtime_V3._DATE_CALCULATE), AppConst.VIET_NAM_DATETIME_FORMAT);

            grid.BindData();
        }

        /// <summary>
        /// Builds a self-referencing tree from the organization table, with ID as key and ID_PARENT
        /// as parent link, showing ID, parent and name columns.
        /// </summary>
        public override void BindTreeList()
        {

            treeList.CreateTreeList(DataObject.DataSet.Tables[Hr_Organization._TABLE_NAME], Hr_Organization_Structure._ID, Hr_Organization_Structure._ID_PARENT);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Organization_Structure._ID), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Organization_Structure._ID_PARENT), false);
            treeList.SetTextColumn(DataObject.GetFieldInfo(Hr_Organization_Structure._NAME), false);
            treeList.BindData();
        }


        /// <summary>
        /// Runs the base layout first, then forces the header height and the editability of chosen
        /// columns, so these settings win over whatever the base layout applied; every field named
        /// here must exist as a grid column.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // A 40-pixel header row leaves room for the wrapped captions set in
            // GridColumnHeaderCustomDraw.
            grid.ViewGrid.ColumnPanelRowHeight = 40;

            // Name, organization, enrollment, work code, ID and calculation date stay read-only;
            // the block below opens shift, workday result, counts, meal and seat-work times for
            // editing.
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._FIRST_NAME].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._ORGANIZATION_NAME].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._EMPLOYEE_NAME].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._ENROLL_NUMBER].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._OBJECT_WORK_CODE].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._ID].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._DATE_CALCULATE].OptionsColumn.AllowEdit = false;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._ID_SHIFT_WORK].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._ID_RESULT_WORK_DAY].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._COUNT_PER_DATE].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._ALLOW_MEAL_NO_WORK].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._ALLOW_MEAL_LABOR].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._SEATWORK_STIME].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._SEATWORK_ETIME].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._MEAL_STIME].OptionsColumn.AllowEdit = true;
            this.grid.ViewGrid.Columns[Hr_Plan_Overtime_V3._MEAL_ETIME].OptionsColumn.AllowEdit = true;
        }

        /// <summary>
        /// After the base handling, remembers the focused node's ID for the export; the node's
        /// record must be a DataRowView, so a node without one throws here.
        /// </summary>
        public override void FocusedNodeChanged(TreeListNode node)
        {
            base.FocusedNodeChanged(node);

            _orderExtendType = ((DataRowView)treeList.GetDataRecordByNode(node)).Row[RelTreeListIdField].ToString();
        }

        /// <summary>
        /// Wraps every header caption and colours five headers, blue, green or red in bold; any
        /// exception while painting is discarded so drawing continues.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                    switch (e.Column.FieldName)
                    {
                        case Hr_Plan_Overtime_V3._SEATWORK_STIME:
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                            e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold);
                            break;
                        case Hr_Plan_Overtime_V3._MEAL_ETIME:
                            e.Appearance.ForeColor = System.Drawing.Color.Blue;
                            e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Underline);
                            break;
                        case Hr_Plan_Overtime_V3._EMPLOYEE_ENROLL:
                            e.Appearance.ForeColor = System.Drawing.Color.Green;
                            e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Underline);
                            break;
                        case Hr_Plan_Overtime_V3._COUNT_PER_DATE:
                            e.Appearance.ForeColor = System.Drawing.Color.Red;
                            e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Underline);
                            break;
                        case Hr_Plan_Overtime_V3._ALLOW_MEAL_NO_WORK:
                            e.Appearance.ForeColor = System.Drawing.Color.Red;
                            e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, FontStyle.Bold | FontStyle.Underline);
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the period combo from ReportPeriod.LoadReportPeriod; choosing an entry raises
        /// deWork_Date_ComboChange, which sets the range and reloads.
        /// </summary>
        private void SetFormatDeWork_Date(DateTime dbegin, DateTime dend)
        {
            ArrayList m_PerionList = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            deWork_Date.Set(m_PerionList);
        }

        /// <summary>
        /// Handles typed values in lookup columns; the field name is upper-cased before the switch,
        /// so only case labels whose constants are written in upper case can match.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow row;
                string fieldname = ncol.FieldName.ToUpper();
                switch (fieldname)
                {
                    // Employee cell: runs the lookup against the employee query, then fetches the
                    // employee's organization as of today to fill the row's organization ID, name
                    // and parent.
                    case Hr_Plan_Overtime_V3._ID_EMPLOYEE:
                        bool isProcess = this.ProcessLookupColumn(gr, textbox, Hr_Employee._TABLE_NAME,
                        "SELECT " + Hr_Employee._ID + ", " + Hr_Employee._CODE + ", " + Hr_Employee._FIRST_NAME + ", " + Hr_Employee._LAST_NAME + ", " + Hr_Employee._ENROLL_NUMBER + ",OA_FINGER_POINT, id_organization_branch ,id_shift FROM "
                            + Hr_Employee._MODULE,
                        nrow, ncol,
                        new string[] { Hr_Plan_Overtime_V3._EMPLOYEE_NAME },
                        new string[] { Hr_Plan_Overtime_V3._EMPLOYEE_NAME });

                        // Lookup bang ho so cong nhan vien

                        row = Hr_Employee_Position.GetRowOrganizationInfo(
                             GARRERIAMain,
                            textbox.EditValue.ToString(),
                            DateTime.Today);
                        // When the employee has no organization row for today, the three
                        // organization cells are cleared instead of keeping values from the
                        // previous employee.
                        if (row != null)
                        {
                            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._ID_ORGANIZATION, row[Hr_Plan_Overtime_V3._ID_ORGANIZATION].ToString());
                            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._ORGANIZATION_NAME, row[Hr_Plan_Overtime_V3._ORGANIZATION_NAME].ToString());
                            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._ID_ORGANIZATION_PARENT, row[Hr_Employee_Position._ID_ORGANIZATION_PARENT].ToString());
                        }
                        else
                        {
                            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._ID_ORGANIZATION, "");
                            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._ORGANIZATION_NAME, "");
                            ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._ID_ORGANIZATION_PARENT, "");
                        }

                        break;
                    // Organization cell: tree lookup over the structure table, then the employee
                    // ID and name are blanked so the row no longer holds an employee chosen under
                    // the previous organization.
                    case Hr_Plan_Overtime_V3._ID_ORGANIZATION:
                        bool isProcess1 = this.ProcessLookupColumnTree(gr, textbox, Hr_Organization._TABLE_NAME,
                        "SELECT " + Hr_Organization_Structure._ID + "," + Hr_Organization_Structure._ID_PARENT + ", " + Hr_Organization_Structure._NAME + " FROM "
                            + Hr_Organization._MODULE_STRUCTURE,
                        nrow, ncol,
                        new string[] { Hr_Plan_Overtime_V3._ORGANIZATION_NAME, Hr_Plan_Overtime_V3._ORGANIZATION_CODE },
                        new string[] { Hr_Plan_Overtime_V3._ORGANIZATION_NAME, Hr_Plan_Overtime_V3._ORGANIZATION_CODE });
                        ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._ID_EMPLOYEE, "");
                        ((DevExpress.XtraGrid.Views.Grid.GridView)grid.ViewGrid).SetFocusedRowCellValue(Hr_Plan_Overtime_V3._EMPLOYEE_NAME, "");
                        break;
                }
            }
            catch (GARRERIAException ex)
            {
                // Both catches hand the error to the shared exception manager, so a failed lookup,
                // such as a null EditValue, does not leave this handler.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Maps a table name to a list form type through the shared common mapping.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        /// <summary>
        /// Maps a table name to an edit-detail form type through the HRM dictionary mapping.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Copies the chosen period's first and last day into the fields and the date boxes before
        /// calling Cmd_Filter, which reads the range back from the boxes; with no selection the
        /// cast gives null and the next line throws NullReferenceException, which this catch does
        /// not handle.
        /// </summary>
        private void deWork_Date_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod p = (ReportPeriod)deWork_Date.ComboBox.SelectedItem;
                _dBegin = p.DayStart;
                _dEnd = p.DayEnd;
                ndpStart_Date.DateTime.EditValue = _dBegin;
                ndpEnd_Date.DateTime.EditValue = _dEnd;

                this.Cmd_Filter();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


        /// <summary>
        /// Shared by the three context-menu items; it reads the focused row, blocks everything when
        /// time-keeping data for that row's work date is locked, and then dispatches on the clicked
        /// item's Name.
        /// </summary>
        private void Cmd_Filter_Click(object sender, EventArgs e)
        {
            try
            {
                string id_Employee = string.Empty;
                string employee_name = string.Empty;
                int Enrolment = 0;
                DateTime edit_date = DateTime.Today;
                int focused_row = 0;
                // A null cell gives DateTime.MinValue through Convert.ToDateTime, and that date is
                // then used for the lock check.
                edit_date = (DateTime)Convert.ToDateTime(grid.ViewGrid.GetFocusedRowCellValue(Hr_Plan_Overtime_V3._DWORK_DATE), GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                // Saved so the grid can return to the same row after a dialog closes with OK.
                focused_row = ((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).FocusedRowHandle;
                {
                    if (Pr_Sa_Lock.Check_LockData(GARRERIAMain, edit_date, Pr_Sa_Lock_Type.HR_TIME_WORK) == true)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgConst.MSG_LOCKDATA_TIMEKEEPING));
                        return;
                    }
                }
                // Employee values are read only for a real data row; group or invalid handles
                // leave id_Employee empty, and the method then returns without acting.
                if (((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).FocusedRowHandle >= 0)
                {
                    id_Employee = ((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).GetFocusedRowCellValue(Hr_Plan_Overtime_V3._ID_EMPLOYEE).ToString();
                    employee_name = ((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).GetFocusedRowCellValue(Hr_Plan_Overtime_V3._ID_EMPLOYEE).ToString();
                    int.TryParse(((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).GetFocusedRowCellValue(Hr_Plan_Overtime_V3._ENROLL_NUMBER).ToString(), out Enrolment);
                    // A missing or non-positive enrollment number in the grid is replaced by the
                    // value stored for the employee.
                    if (Enrolment <= 0)
                    {
                        Enrolment = Hr_Employee_Other.GET_ENROL_NUMBER(id_Employee, GARRERIAMain);
                    }
                }
                if (string.Empty.Equals(id_Employee))
                {
                    return;
                }
                switch (((ToolStripMenuItem)sender).Name)
                {
                    // Opens the check-in/out list for the enrollment number over a three-day
                    // window around the work date: a work date D gives D-1 through D+1, with D
                    // passed as the focus day. Nothing happens when no enrollment number was
                    // found.
                    case "cmsPROCESS":
                        {
                            if (Enrolment > 0)
                            {
                                DateTime Dbegins = edit_date.AddDays(-1);
                                DateTime Dends = edit_date.AddDays(1);
                                DialogResult dr = new FrmDm_Time_CheckInOut_List(GARRERIAMain, Enrolment.ToString(), string.Empty, Dbegins, Dends, edit_date) { MdiParent = null }.ShowDialog();
                                if (dr == DialogResult.OK)
                                {
                                    ((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).FocusedRowHandle = focused_row;
                                }
                            }
                            break;
                        }
                    // Opens the leave form for the employee for the single work date.
                    case "cmsLEAVE":
                        {
                            if (!(string.Empty.Equals(id_Employee)))
                            {
                                DialogResult dr = new GARRERIA.HRMUI.HR.FrmHr_Employee_Leave_New_By_Employee(GARRERIAMain, edit_date, edit_date, id_Employee, employee_name, false) { MdiParent = null }.ShowDialog();
                                if (dr == DialogResult.OK)
                                {
                                    ((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).FocusedRowHandle = focused_row;
                                }
                            }
                            break;
                        }
                    case "cmsCHECK_INOUT":
                        // Unlike the other two items, this one checks the lock against _dBegin
                        // through the data object, not against the row's work date.
                        if (mHr_Plan_Overtime_V3.Check_LockData(_dBegin))
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgConst.MSG_LOCKDATA_TIMEKEEPING));
                            return;
                        }
                        if (!(string.Empty.Equals(id_Employee)))
                        {
                            // Opens the shift plan for the whole calendar month containing
                            // _dBegin, from its first to its last day, filtered to the employee.
                            DialogResult dr = new FrmHr_Shift_Plan_Editlist(GARRERIAMain, Functions.DayStartOfMonth(_dBegin.Month, _dBegin.Year), Functions.DayEndOfMonth(_dBegin.Month, _dBegin.Year), false, id_Employee) { MdiParent = null }.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                ((DevExpress.XtraGrid.Views.Grid.GridView)(grid.ViewGrid)).FocusedRowHandle = focused_row;
                            }
                        }
                        break;
                }
            }
            catch (GARRERIAException) { }
        }

        /// <summary>
        /// Reloads the grid for the range typed in the date boxes; UpdateData runs on the current
        /// data object before the reload and sits outside the try, so its exceptions reach the
        /// caller. Load errors go to the background exception handler.
        /// </summary>
        private void Cmd_Filter()
        {
            if (mHr_Plan_Overtime_V3 != null) mHr_Plan_Overtime_V3.UpdateData();
            try
            {
                // The date range comes from the date boxes and is kept in _dBegin and _dEnd, so
                // typed dates are used even when no period was picked.
                _dBegin = Convert.ToDateTime(ndpStart_Date.DateTime.EditValue);
                _dEnd = Convert.ToDateTime(ndpEnd_Date.DateTime.EditValue);
                mHr_Plan_Overtime_V3.Start_date = _dBegin;
                mHr_Plan_Overtime_V3.End_date = _dEnd;
                mHr_Plan_Overtime_V3.LoadData();
                grid.BindData();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        private void cmdImportFromExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // Import is refused when the data starting at _dBegin is locked.
                if (mHr_Plan_Overtime_V3.Check_LockData(_dBegin))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmTK_Plan_Overtime_V3_EditList.LOCK_DATE",
                        "Dữ liệu đã bị khóa, Bạn không thể Import được"));
                    return;
                }

                // FileOk is hooked before ShowDialog, so OpenFile_FileOk fills the sheet combo
                // while the dialog is still closing with a confirmed file.
                FileOpen = new OpenFileDialog();
                FileOpen.Filter = "Excel Files(*.XLS)|*.xls;*.xlsx;*.xlsb";
                FileOpen.FileOk += new System.ComponentModel.CancelEventHandler(OpenFile_FileOk);
                FileOpen.Title = GARRERIAMain.ResourceManager.GetLocalizedText("EmployeeDocument.OPEN_FILE_EXCEL", "Open File Excel");
                DialogResult dgRs = FileOpen.ShowDialog();

                // The dialog result is not checked: the sheet combo and cmdExport_Excel, whose
                // Click runs cmdNextShift_Click, are enabled even after Cancel.
                this.cmb_ExcelSheet.ComboBox.Enabled = true;
                this.cmdExport_Excel.Enabled = true;
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Re-reads the newly chosen sheet from the file picked in the dialog into tblExcelColumn;
        /// read errors are shown as a plain message.
        /// </summary>
        private void cmb_ExcelSheet_ComboChange(object sender, EventArgs e)
        {
            try
            {
                sheetindex = cmb_ExcelSheet.ComboBox.ItemIndex;
                DataTable tblTemp1 = ImportBase.GetSheetData2007(FileOpen.FileName, sheetindex);

                if (tblExcelColumn != null) tblExcelColumn = null;
                tblExcelColumn = tblTemp1;

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }


        /// <summary>
        /// Imports the chosen sheet into the overtime plan. Each outcome path hides and disposes
        /// the wait dialog before showing any message, and success shows no message at all.
        /// </summary>
        private void cmdNextShift_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm wralt = new DevExpress.Utils.WaitDialogForm("Xin vui lòng chờ trong giây lát...",
            GARRERIAMain.ResourceManager.GetLocalizedText("FrmTK_Plan_Overtime_V3_EditList.CAPTION_IMPORT", "Nhập ca ngang ca"),
            new System.Drawing.Size(300, 50));


            try
            {
                // No file has been confirmed yet, so nothing is read.
                if (mPathFile.Length == 0)
                {
                    wralt.Hide();
                    wralt.Dispose();
                    this.Cursor = Cursors.Default;
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(MsgConst.MSG_CHOOSE_FILEPATH_EXCEL));
                }
                else
                {
                    // With a sheet selected the data is re-read from mPathFile here; with none,
                    // the table left by an earlier sheet read is imported as it is.
                    if (cmb_ExcelSheet.ComboBox.ItemIndex >= 0)
                    {
                        DataTable tblTemp1 = new DataTable();
                        // Sheet data is read only when the chosen file's extension is exactly
                        // ".xls" or ".xlsx"; for ".xlsb" the table stays empty and the import
                        // reports that there is nothing to load.
                        if (_orderfilepath.Equals(".xls") || _orderfilepath.Equals(".xlsx"))
                        {
                            tblTemp1 = ImportBase.GetSheetData2007(mPathFile, cmb_ExcelSheet.ComboBox.ItemIndex);
                        }
                        if (tblExcelColumn != null) tblExcelColumn = null;
                        tblExcelColumn = tblTemp1;
                        tblExcelColumn.TableName = tblTemp1.TableName;
                    }

                    // An empty or missing table gives the "nothing to import" message rather than
                    // calling the import.
                    if (tblExcelColumn != null && tblExcelColumn.Rows.Count > 0)
                    {

                        try
                        {
                            // Cuts the bare file name out of the path for the caption: for a
                            // 17-character path whose last separator is at index 7 and whose
                            // extension is ".xlsx", the substring starts at 8 with length 17-5-7-1
                            // = 4.
                            int lastPathSperator = mPathFile.LastIndexOf(AppConst.PATH_SEPARATOR);
                            string fileName = mPathFile.Substring(lastPathSperator + 1,
                            mPathFile.Length - _orderfilepath.Length - lastPathSperator - 1);
                            wralt.SetCaption(fileName);

                            try
                            {
                                // The import returns false when it loaded nothing; that case gets
                                // MSG_NOT_IMPORT_DATA, and an exception gets the same text plus
                                // the file name and the full exception.
                                if (mHr_Plan_Overtime_V3.Import_Hr_Plan_OverTime(tblExcelColumn) == true)
                                {
                                    wralt.Hide();
                                    wralt.Dispose();
                                    this.Cursor = Cursors.Default;
                                }
                                else
                                {
                                    wralt.Hide();
                                    wralt.Dispose();
                                    this.Cursor = Cursors.Default;
                                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MsgConst.MSG_NOT_IMPORT_DATA));
                                }

                            }
                            catch (Exception ex)
                            {
                                wralt.Hide();
                                wralt.Dispose();
                                this.Cursor = Cursors.Default;
                                string strMesssage = GARRERIAMain.MsgManager.Localize(MsgConst.MSG_NOT_IMPORT_DATA)
                                    + "\r\n" + AppConst.EXCEL_TAB_NAME + " = " + fileName
                                    + "\r\nError : " + ex.ToString();

                                GARRERIAMessageBox.ShowInfoMessage(strMesssage);
                            }
                        }
                        catch (Exception ex)
                        {
                            wralt.Hide();
                            wralt.Dispose();
                            this.Cursor = Cursors.Default;
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        }
                    }
                    else
                    {
                        wralt.Hide();
                        wralt.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(MsgConst.MSG_TABLE_IMPORT_EXCEL_NULL));
                    }

                }
            }
            catch (Exception expsf)
            {
                wralt.Hide();
                wralt.Dispose();
                this.Cursor = Cursors.Default;
                GARRERIAMessageBox.ShowErrorMessage(expsf.ToString());
            }
        }

        /// <summary>
        /// Runs when the user confirms a file: stores path and extension, lists sheet names for
        /// .xls and .xlsx (other extensions get an empty list), binds TABLE_NAME as both text and
        /// value, and selects the first sheet.
        /// </summary>
        private void OpenFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(FileOpen.FileName))
                {
                    mPathFile = FileOpen.FileName;
                    // A name with no '.' makes LastIndexOf return -1; Substring then throws, and
                    // the catch passes the error to the exception manager.
                    int i = FileOpen.FileName.LastIndexOf('.');
                    _orderfilepath = FileOpen.FileName.Substring(i, FileOpen.FileName.Length - i);

                    DataTable tblTemp3 = new DataTable();
                    //2007 new format Excel
                    if (_orderfilepath.Equals(".xls") || _orderfilepath.Equals(".xlsx"))
                    {
                        tblTemp3 = GARRERIA.ShareBusiness.Common.ImportBase.GetExcelSheetNames2007(mPathFile);
                    }

                    // The sheet list is bound under a fixed table name whether or not any names
                    // were read.
                    tblTemp3.TableName = "TableNames";

                    cmb_ExcelSheet.Set(GARRERIAMain, tblTemp3, "TABLE_NAME", "TABLE_NAME", ComboComType.IDOnly, false);
                    cmb_ExcelSheet.ComboBox.ItemIndex = 0;
                    sheetindex = 0;
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(MsgConst.MSG_FILE_EXCEL_NOTFOUND));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        // Export To Excel
        private void cmdExport_Excel_Click(object sender, EventArgs e)
        {
            // Refuses ranges of one month or more: with _dBegin on day 1, an end on the last day
            // of that month passes, while an end on day 1 of the next month equals _dBegin plus
            // one month and is refused. Exceptions from ExportToExcel are not caught in this
            // handler.
            if (_dBegin.AddMonths(1).CompareTo(_dEnd) <= 0)
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmHr_Plan_Overtime_V3_EditList.PERIOD_TOO_LONG",
                    "Khoảng thời gian kết xuất không được vượt quá một tháng."));
                return;
            }
            string fileName = GetSaveFileName(MSG_EXPORT_CAPTION, "Excel Files (*.xls)|*.xls");
            if (fileName.Length != 0)
            {
                ExportToExcel(fileName);
                OpenExportedFile(fileName);
            }
        }

        /// <summary>
        /// Asks for a save path, offering as default name the part of the product name after its
        /// last '.', so "A.B" gives "B" and a name without a dot is kept whole; returns an empty
        /// string on Cancel, which the caller treats as no export.
        /// </summary>
        private string GetSaveFileName(string title, string filter)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            string defaultName = System.Windows.Forms.Application.ProductName;
            int index = defaultName.LastIndexOf(".") + 1;
            if (index > 0)
            {
                defaultName = defaultName.Substring(index, defaultName.Length - index);
            }
            dialog.Title = "Lưu file: " + title;
            dialog.FileName = defaultName;
            dialog.Filter = filter;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.FileName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Exports Get_Table_Employee for the current range and focused organization into a new
        /// single-sheet workbook: display names in row 1, raw column names in row 4, data from row
        /// 5. Any failure, including a failed save, is rethrown wrapped in a new exception whose
        /// message starts with the "cannot open" text.
        /// </summary>
        private void ExportToExcel(string fileName)
        {
            decimal d = 0;
            //-----------Change cursor-----------
            System.Windows.Forms.Cursor savecursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            DevExpress.Utils.WaitDialogForm wralt = new DevExpress.Utils.WaitDialogForm(fileName, MSG_EXPORTING);

            string xfile = fileName;

            try
            {
                DataTable tblEmployee = mHr_Plan_Overtime_V3.Get_Table_Employee(_dBegin, _dEnd, _orderExtendType);
                // A null table or one without columns counts as no data, so an empty sheet is
                // never saved.
                if (tblEmployee == null || tblEmployee.Columns.Count == 0) throw new Exception("Không có dữ liệu để kết xuất.");
                Microsoft.Office.Interop.Excel.Application exObj = new Microsoft.Office.Interop.Excel.ApplicationClass();
                Microsoft.Office.Interop.Excel._Workbook exBook = (Microsoft.Office.Interop.Excel._Workbook)(exObj.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet));
                Microsoft.Office.Interop.Excel._Worksheet currSheet = (Microsoft.Office.Interop.Excel._Worksheet)exBook.ActiveSheet;
                // The worksheet takes the returned table's name.
                currSheet.Name = tblEmployee.TableName;
                exObj.Visible = false;

                //GET FIELD
                for (int col = 0; col < tblEmployee.Columns.Count; col++)
                {
                    // Excel cells are 1-based, so table column 0 goes to sheet column 1; row 1
                    // gets a display name only when a grid column's Name equals the table column
                    // name, and its stored caption is then looked up by that grid column's
                    // FieldName.
                    currSheet.Cells[4, col + 1] = tblEmployee.Columns[col].ColumnName;
                    foreach (GridColumn gdcol in grid.ViewGrid.Columns)
                    {
                        if (tblEmployee.Columns[col].ColumnName.Equals(gdcol.Name))
                        {
                            GARRERIAGridColumnInfo gdinfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, GARRERIAConst.GARRERIA_STRING_FTSGRIDCOLUMNINFO + GARRERIAConst.GARRERIA_GIRD + GARRERIAConst.FOCUSED_VIEW, gdcol.FieldName);
                            currSheet.Cells[1, col + 1] = gdinfo.DisplayName;
                            break;
                        }
                    }
                }
                //GET DATA
                for (int rowIndex = 0; rowIndex < tblEmployee.Rows.Count; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < tblEmployee.Columns.Count; colIndex++)
                    {
                        d = 0;
                        // A value that parses as a decimal zero is left blank, so "0" and "0.00"
                        // stay empty while "1.5" and any non-numeric text are written; data row 0
                        // lands on sheet row 5.
                        if (!decimal.TryParse(tblEmployee.Rows[rowIndex][colIndex].ToString(), out d) || d != decimal.Zero)
                        {
                            currSheet.Cells[rowIndex + 5, colIndex + 1] = tblEmployee.Rows[rowIndex][colIndex];
                        }
                    }
                }

                //save file
                if (xfile != null && !xfile.Equals(string.Empty))
                {
                    try
                    {
                        // Saves in the classic .xls workbook format, closes the book and quits
                        // Excel, then releases the application, workbook and sheet COM objects in
                        // that order.
                        exBook.SaveAs(xfile, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, true, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                        exBook.Close(true, Type.Missing, Type.Missing);
                        exObj.Quit();
                        releaseObject(exObj);
                        releaseObject(exBook);
                        releaseObject(currSheet);
                    }
                    catch (Exception exSave)
                    {
                        throw new Exception("Không lưu được file vừa kết xuất do file Excel đang mở hoặc File này đã được tạo, bạn hãy đóng File Excel hoặc File này có thể bị lỗi." + exSave.Message);
                    }
                }
                else
                {
                    // With no file name the workbook is only shown to the user; the click handler
                    // always passes a non-empty name.
                    exObj.Visible = true;
                }

            }
            catch (Exception ex)
            {
                throw new Exception("Không mở được file vừa kết xuất." + ex.Message);
            }

            wralt.Close();
            System.Windows.Forms.Cursor.Current = savecursor;
        }

        /// <summary>
        /// Opens the exported file with the shell "open" verb, that is with whatever program is
        /// registered for it, only when the user answers Yes; any failure to start it shows an
        /// error box.
        /// </summary>
        private void OpenExportedFile(string fileName)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(MSG_ASK_OPEN_FILE, MSG_EXPORT_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = fileName;
                    process.StartInfo.Verb = "open";
                    process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                    bool started = process.Start();
                }
                catch
                {
                    DialogResult dr = DevExpress.XtraEditors.XtraMessageBox.Show(this, MSG_CANNOT_OPEN_FILE, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Releases one COM reference and forces a garbage collection in every case, including
        /// failure, which is rethrown with the "cannot open" text prefixed.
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
                throw new Exception(MSG_CANNOT_OPEN_FILE + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Lets the user pick employees in a dialog for the current range and merges the rows
        /// marked CHON = 1 into the loaded table, matched on employee ID (trimmed) and work date
        /// through the table's primary key.
        /// </summary>
        private void cmdCopyFromNextDate_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime dBegin = _dBegin;
                DateTime dEnd = _dEnd;
                DateTime today = DateTime.Today;

                FrmHr_Plan_Overtime_List_Employee_V2 frm = new FrmHr_Plan_Overtime_List_Employee_V2(GARRERIAMain, today, dBegin, dEnd, false);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.tblEmployee != null)
                    {
                        try
                        {
                            DataRow[] rows = frm.tblEmployee.Select("CHON = 1");
                            for (int i = 0; i < rows.Length; i++)
                            {
                                DataRow rowEmployee = rows[i];
                                // This Find relies on the primary key being employee ID plus work
                                // date, the key restored after each new row below.
                                DataRow row = mHr_Plan_Overtime_V3.DataTable.Rows.Find(new object[]{
                                        rowEmployee[Hr_Plan_Overtime_V3._ID_EMPLOYEE].ToString().Trim(),
                                        rowEmployee[Hr_Plan_Overtime_V3._DWORK_DATE]});
                                if (row == null)
                                {
                                    // This lookup looks for a row with an empty employee on the
                                    // same work date, using the two-column key.
                                    row = mHr_Plan_Overtime_V3.DataTable.Rows.Find(new object[]{
                                            string.Empty,
                                            rowEmployee[Hr_Plan_Overtime_V3._DWORK_DATE]});

                                    if (row == null)
                                    {
                                        // The key is switched to the row ID alone while the new
                                        // row is added and filled, then set back to employee plus
                                        // work date for the later Find calls.
                                        mHr_Plan_Overtime_V3.DataTable.PrimaryKey = new DataColumn[]{
                                            mHr_Plan_Overtime_V3.DataTable.Columns[Hr_Plan_Overtime_V3._ID]};

                                        DataRow newRow = mHr_Plan_Overtime_V3.AddNew();

                                        foreach (DataColumn c in mHr_Plan_Overtime_V3.DataTable.Columns)
                                        {
                                            // Row ID and object work code are never copied; of the
                                            // other columns, only those that also exist in the
                                            // picker's table are filled.
                                            if (c.ColumnName != Hr_Plan_Overtime_V3._ID
                                                && c.ColumnName != Hr_Plan_Overtime_V3._OBJECT_WORK_CODE)
                                            {
                                                if (frm.tblEmployee.Columns.Contains(c.ColumnName))
                                                {
                                                    newRow[c.ColumnName] = rowEmployee[c.ColumnName];
                                                    newRow.EndEdit();
                                                }
                                            }
                                        }
                                        // Restoring the two-column key fails if the filled rows
                                        // now share an employee and work date; that exception,
                                        // like any other in the loop, is swallowed by the empty
                                        // catch and the remaining selected rows are skipped.
                                        mHr_Plan_Overtime_V3.DataTable.PrimaryKey = new DataColumn[]{
                                            mHr_Plan_Overtime_V3.DataTable.Columns[Hr_Plan_Overtime_V3._ID_EMPLOYEE],
                                            mHr_Plan_Overtime_V3.DataTable.Columns[Hr_Plan_Overtime_V3._DWORK_DATE]};
                                    }
                                }
                                else
                                {
                                    // An existing row for the same employee and date is
                                    // overwritten column by column with the picker's values, under
                                    // the same column rules as a new row.
                                    foreach (DataColumn c in mHr_Plan_Overtime_V3.DataTable.Columns)
                                    {
                                        if (c.ColumnName != Hr_Plan_Overtime_V3._ID
                                            && c.ColumnName != Hr_Plan_Overtime_V3._OBJECT_WORK_CODE)
                                        {
                                            if (frm.tblEmployee.Columns.Contains(c.ColumnName))
                                            {
                                                row[c.ColumnName] = rowEmployee[c.ColumnName];
                                                row.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception)
                        {
                        }

                        // Clears the picker table's change tracking once merging ends, whether or
                        // not the loop finished.
                        frm.tblEmployee.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The filter button reloads through Cmd_Filter, like a period change.
        /// </summary>
        private void cmdProcess_Click(object sender, EventArgs e)
        {
            Cmd_Filter();
        }

        /// <summary>
        /// Designer layout. The events it wires are: cmdFilter to cmdProcess_Click; all three menu
        /// items to Cmd_Filter_Click; cmdExport_Excel to cmdNextShift_Click (the import);
        /// cmdNextShift to cmdExport_Excel_Click (the export); and cmdImportFromExcel,
        /// cmdCopyFromNextDate and both combos to their own handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.HRMUI.TimeKeeping.FrmHr_Plan_Overtime_V3_EditList));
            this.deWork_Date = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.ndpStart_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ndpEnd_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmdFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsPROCESS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsLEAVE = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsCHECK_INOUT = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdExport_Excel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmb_ExcelSheet = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdImportFromExcel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdNextShift = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdCopyFromNextDate = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Size = new System.Drawing.Size(984, 393);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Size = new System.Drawing.Size(1465, 608);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(200, 608);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cmdExport_Excel);
            this.groupTop.Controls.Add(this.cmb_ExcelSheet);
            this.groupTop.Controls.Add(this.cmdImportFromExcel);
            this.groupTop.Controls.Add(this.cmdCopyFromNextDate);
            this.groupTop.Controls.Add(this.cmdNextShift);
            this.groupTop.Controls.Add(this.cmdFilter);
            this.groupTop.Controls.Add(this.ndpEnd_Date);
            this.groupTop.Controls.Add(this.ndpStart_Date);
            this.groupTop.Controls.Add(this.deWork_Date);
            this.groupTop.Size = new System.Drawing.Size(1259, 87);
            // 
            // deWork_Date
            // 
            this.deWork_Date.BackColor = System.Drawing.Color.Transparent;
            this.deWork_Date.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.deWork_Date.HelpText = "";
            this.deWork_Date.LabelLength = 120;
            this.deWork_Date.LabelText = "Kỳ công";
            this.deWork_Date.Location = new System.Drawing.Point(4, 5);
            this.deWork_Date.Name = "deWork_Date";
            this.deWork_Date.Size = new System.Drawing.Size(431, 24);
            this.deWork_Date.TabIndex = 0;
            this.deWork_Date.Text = "Kỳ công";
            this.deWork_Date.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.deWork_Date_ComboChange);
            // 
            // ndpStart_Date
            // 
            this.ndpStart_Date.BackColor = System.Drawing.Color.Transparent;
            this.ndpStart_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ndpStart_Date.HelpText = "";
            this.ndpStart_Date.IsChanged = true;
            this.ndpStart_Date.LabelLength = 120;
            this.ndpStart_Date.LabelText = "Từ ngày";
            this.ndpStart_Date.Location = new System.Drawing.Point(4, 29);
            this.ndpStart_Date.Name = "ndpStart_Date";
            this.ndpStart_Date.Size = new System.Drawing.Size(269, 24);
            this.ndpStart_Date.TabIndex = 1;
            this.ndpStart_Date.Text = "Từ ngày";
            // 
            // ndpEnd_Date
            // 
            this.ndpEnd_Date.BackColor = System.Drawing.Color.Transparent;
            this.ndpEnd_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ndpEnd_Date.HelpText = "";
            this.ndpEnd_Date.IsChanged = true;
            this.ndpEnd_Date.LabelLength = 60;
            this.ndpEnd_Date.LabelText = "Đến ngày";
            this.ndpEnd_Date.Location = new System.Drawing.Point(279, 29);
            this.ndpEnd_Date.Name = "ndpEnd_Date";
            this.ndpEnd_Date.Size = new System.Drawing.Size(156, 24);
            this.ndpEnd_Date.TabIndex = 2;
            this.ndpEnd_Date.Text = "Đến ngày";
            // 
            // cmdFilter
            // 
            this.cmdFilter.HelpText = "";
            this.cmdFilter.Image = ((System.Drawing.Image)(resources.GetObject("cmdFilter.Image")));
            this.cmdFilter.Location = new System.Drawing.Point(443, 31);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(36, 24);
            this.cmdFilter.TabIndex = 3;
            this.cmdFilter.Text = "Lọc";
            this.cmdFilter.Click += new System.EventHandler(this.cmdProcess_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsPROCESS,
            this.toolStripSeparator1,
            this.cmsLEAVE,
            this.toolStripSeparator2,
            this.cmsCHECK_INOUT});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(203, 88);
            // 
            // cmsPROCESS
            // 
            this.cmsPROCESS.Image = ((System.Drawing.Image)(resources.GetObject("cmsPROCESS.Image")));
            this.cmsPROCESS.Name = "cmsPROCESS";
            this.cmsPROCESS.Size = new System.Drawing.Size(202, 26);
            this.cmsPROCESS.Text = "Xử lý";
            this.cmsPROCESS.Click += new System.EventHandler(this.Cmd_Filter_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // cmsLEAVE
            // 
            this.cmsLEAVE.Image = ((System.Drawing.Image)(resources.GetObject("cmsLEAVE.Image")));
            this.cmsLEAVE.Name = "cmsLEAVE";
            this.cmsLEAVE.Size = new System.Drawing.Size(202, 26);
            this.cmsLEAVE.Text = "Vắng mặt";
            this.cmsLEAVE.Click += new System.EventHandler(this.Cmd_Filter_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(199, 6);
            // 
            // cmsCHECK_INOUT
            // 
            this.cmsCHECK_INOUT.Image = ((System.Drawing.Image)(resources.GetObject("cmsCHECK_INOUT.Image")));
            this.cmsCHECK_INOUT.Name = "cmsCHECK_INOUT";
            this.cmsCHECK_INOUT.Size = new System.Drawing.Size(202, 26);
            this.cmsCHECK_INOUT.Text = "Chấm công";
            this.cmsCHECK_INOUT.Click += new System.EventHandler(this.Cmd_Filter_Click);
            // 
            // cmdExport_Excel
            // 
            this.cmdExport_Excel.HelpText = "";
            this.cmdExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("cmdExport_Excel.Image")));
            this.cmdExport_Excel.Location = new System.Drawing.Point(584, 3);
            this.cmdExport_Excel.Name = "cmdExport_Excel";
            this.cmdExport_Excel.Size = new System.Drawing.Size(150, 21);
            this.cmdExport_Excel.TabIndex = 4;
            this.cmdExport_Excel.Text = "Kết xuất ra File Excel mẫu";
            this.cmdExport_Excel.Click += new System.EventHandler(this.cmdNextShift_Click);
            // 
            // cmb_ExcelSheet
            // 
            this.cmb_ExcelSheet.BackColor = System.Drawing.Color.Transparent;
            this.cmb_ExcelSheet.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmb_ExcelSheet.HelpText = "";
            this.cmb_ExcelSheet.IsChanged = false;
            this.cmb_ExcelSheet.LabelText = "Sheet name";
            this.cmb_ExcelSheet.Location = new System.Drawing.Point(584, 30);
            this.cmb_ExcelSheet.Name = "cmb_ExcelSheet";
            this.cmb_ExcelSheet.Size = new System.Drawing.Size(243, 23);
            this.cmb_ExcelSheet.TabIndex = 5;
            this.cmb_ExcelSheet.Text = "Sheet name";
            this.cmb_ExcelSheet.ComboChange += new System.EventHandler(this.cmb_ExcelSheet_ComboChange);
            // 
            // cmdImportFromExcel
            // 
            this.cmdImportFromExcel.HelpText = "";
            this.cmdImportFromExcel.Image = ((System.Drawing.Image)(resources.GetObject("cmdImportFromExcel.Image")));
            this.cmdImportFromExcel.Location = new System.Drawing.Point(734, 3);
            this.cmdImportFromExcel.Name = "cmdImportFromExcel";
            this.cmdImportFromExcel.Size = new System.Drawing.Size(89, 21);
            this.cmdImportFromExcel.TabIndex = 6;
            this.cmdImportFromExcel.Text = "Import từ excel";
            this.cmdImportFromExcel.Click += new System.EventHandler(this.cmdImportFromExcel_Click);
            // 
            // cmdNextShift
            // 
            this.cmdNextShift.HelpText = "";
            this.cmdNextShift.Image = ((System.Drawing.Image)(resources.GetObject("cmdNextShift.Image")));
            this.cmdNextShift.Location = new System.Drawing.Point(584, 57);
            this.cmdNextShift.Name = "cmdNextShift";
            this.cmdNextShift.Size = new System.Drawing.Size(115, 24);
            this.cmdNextShift.TabIndex = 7;
            this.cmdNextShift.Text = "Coppy từ ca đêm";
            this.cmdNextShift.Click += new System.EventHandler(this.cmdExport_Excel_Click);
            // 
            // cmdCopyFromNextDate
            // 
            this.cmdCopyFromNextDate.HelpText = "";
            this.cmdCopyFromNextDate.Image = ((System.Drawing.Image)(resources.GetObject("cmdCopyFromNextDate.Image")));
            this.cmdCopyFromNextDate.Location = new System.Drawing.Point(725, 57);
            this.cmdCopyFromNextDate.Name = "cmdCopyFromNextDate";
            this.cmdCopyFromNextDate.Size = new System.Drawing.Size(119, 24);
            this.cmdCopyFromNextDate.TabIndex = 8;
            this.cmdCopyFromNextDate.Text = "Copy ngày tiếp theo";
            this.cmdCopyFromNextDate.Click += new System.EventHandler(this.cmdCopyFromNextDate_Click);
            // 
            // FrmHr_Plan_Overtime_V3_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1465, 608);
            this.Name = "FrmHr_Plan_Overtime_V3_EditList";
            this.Text = "FrmHr_Plan_Overtime_V3_EditList";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes the component container, which holds the context menu, before the base form
        /// releases its own resources.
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
        /// Period combo whose selection sets the range and reloads the grid.
        /// </summary>
        private GARRERIASingleComboCom deWork_Date;
        private GARRERIADateCom ndpStart_Date;
        private GARRERIADateCom ndpEnd_Date;
        private GARRERIAButton cmdFilter;
        /// <summary>
        /// Assigned to the grid in the constructor.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Its Name, like the other two menu items' names, is a case label in Cmd_Filter_Click, so
        /// renaming any of them silently disables that action.
        /// </summary>
        private ToolStripMenuItem cmsPROCESS;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cmsLEAVE;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem cmsCHECK_INOUT;
        private GARRERIAButton cmdCopyFromNextDate;
        private GARRERIAButton cmdNextShift;
        private GARRERIAButton cmdImportFromExcel;
        /// <summary>
        /// Lists the sheets of the confirmed file; its selection decides which sheet is read and
        /// imported.
        /// </summary>
        private GARRERIAComboCom cmb_ExcelSheet;
        /// <summary>
        /// Enabled after a file is chosen; its Click starts the import in cmdNextShift_Click.
        /// </summary>
        private GARRERIAButton cmdExport_Excel;
    }
}
