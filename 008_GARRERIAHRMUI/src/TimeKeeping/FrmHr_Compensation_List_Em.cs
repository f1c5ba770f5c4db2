/*
 * Shows a modal pick list of employees for a given start date, with a department tree on the left
 * and an editable grid on the right whose check column marks the chosen rows. The dated
 * constructor wires tree and grid relations, then runs a fixed sequence: bind and configure the
 * tree, load data, bind and configure the grid, load the layout. Data lives in one business
 * object, kept both as the base DataObject and as a typed field. The "select all" checkbox writes
 * the check column on every shown row. OK copies the loaded table into a public field and returns
 * DialogResult.Yes for the caller to read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness;
using DevExpress.XtraBars;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.ShareBusiness.HR;
using System.Resources;
using System.ComponentModel;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using static GARRERIA.ShareBusiness.HR.HrConstants;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Compensation_List_Em : FrmDataList
    {
        /// <summary>
        /// Result handed back to the caller; it is filled by the OK button only when the loaded
        /// table has at least one row, otherwise it keeps its previous value, null by default.
        /// </summary>
        public DataTable tblEmployee = null;
        /// <summary>
        /// Typed reference to the same object stored in DataObject, so business-specific members
        /// like Day_Start can be reached without casting each time.
        /// </summary>
        private Hr_Compensation_List_Em mHr_AtdCompEmployees;
        /// <summary>
        /// Start date passed to the business object on reload; defaults to today when the
        /// parameterless constructor is used.
        /// </summary>
        DateTime reportOptionTwo = DateTime.Today;

        #region  Danh sách cần khai báo

        public string mOrganization_ID = string.Empty;
        private string mLabel = string.Empty;

        #endregion

        #region  Khởi tạo

        /// <summary>
        /// Builds the controls only; no tree, grid or data loading happens, so the form comes up
        /// empty.
        /// </summary>
        public FrmHr_Compensation_List_Em()
        {
            InitializeComponent();
        }

        public FrmHr_Compensation_List_Em(GARRERIAMain ftsmain, DateTime date_start) : base(ftsmain, GARRERIAConstant.DATA_FORM,
            false)
        {
            // Stored before any loading so LoadData can pass it on when it reloads.
            reportOptionTwo = date_start;
            // The tree and the grid share the department id as the link field, and parent id gives
            // the tree its hierarchy; these must be set before the tree and grid are bound.
            RelTreeListIdField = HrConstants.HR_EMPLOYEE_DEPARTMENT;
            RelGridIdField = HrConstants.HR_EMPLOYEE_DEPARTMENT;
            ParentRelGridIdField = GARRERIAConstant.Hr_Department_Parent_ID;

            InitializeComponent();
            ShowTreeList = true;

            // Order matters: the grid is bound after LoadData so it is built from the loaded data
            // object.
            BindTreeList();
            ConfigTreeList();
            LoadData();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            // Focuses the fifth root node when there are more than four; with four or fewer the
            // default focus is kept.
            if (treeList.Nodes.Count > 4)
            {
                int idea = treeList.SetFocusedNode(treeList.Nodes[4]);
            }

            // Grid editing is switched on so the check column can be ticked directly in the grid.
            grid.ViewGrid.OptionsBehavior.Editable = true;
            // The new, edit, delete and choice toolbar buttons are hidden, leaving the form as a
            // read-and-pick list.
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.EditListVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            toolbar.ChoiceVisible = BarItemVisibility.Never;
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.NewVisible = BarItemVisibility.Never;
        }

        #endregion

        #region  Nghiệp vụ cơ bản

        public override void LoadData()
        {
            try
            {
                // The first call only creates the business object and stores it in both
                // references; the start date is not assigned on this path. Later calls set
                // Day_Start from the stored date and then reload.
                if ((mHr_AtdCompEmployees == null))
                {
                    DataObject = new Hr_Compensation_List_Em(GARRERIAMain, false);
                    mHr_AtdCompEmployees = (Hr_Compensation_List_Em)DataObject;
                }
                else
                {
                    mHr_AtdCompEmployees.Day_Start = reportOptionTwo;
                    mHr_AtdCompEmployees.LoadData();
                }
            }
            catch (Exception ex)
            {
                // The null-conditional keeps the message from throwing when the failure happened
                // before the business object existed; the business error text, caption and full
                // exception are joined into one string.
                GARRERIAMessageBox.ShowErrorMessage(mHr_AtdCompEmployees?.error + HrConstants.MSG_CAPTION_INFO + ex.ToString());
            }
        }

        #endregion

        #region  Cấu hình

        public override void BindTreeList()
        {
            try
            {
                // Builds the tree from the department table, using department id as the key and
                // parent id as the parent link.
                treeList.CreateTreeList(DataObject.DataSet.Tables[HrConstants.HR_DEPARTMENT],
                    HrConstants.HR_EMPLOYEE_DEPARTMENT, GARRERIAConstant.Hr_Department_Parent_ID);
                // Id and parent id columns are added with the visibility flag false, and only the
                // department name is shown.
                treeList.SetTextColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_DEPARTMENT), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(GARRERIAConstant.Hr_Department_Parent_ID), false);
                treeList.SetTextColumn(DataObject.GetFieldInfo(HrConstants.HR_DEPARTMENT_NAME), true);
                treeList.BindData();
            }
            catch (Exception e)
            {
                // Any binding failure is passed up to the caller instead of being shown here.
                throw e;
            }
        }

        public override void BindGrid()
        {
            try
            {
                // Grid columns come from the business object's main table; each Set call below
                // then gives one field its editor and format.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                // Decimal places used by the ratio columns, read from a system variable; a missing
                // or non-numeric value throws, and the catch below shows it, so the rest of the
                // configuration is skipped.
                int areaNumber = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("SoSoLe").ToString());
                // Check column that marks chosen rows; the select-all checkbox and LayoutGrid both
                // depend on this field.
                grid.SetCheckColumn(DataObject.GetFieldInfo(HrConstants.CHOOSEN_ROW));
                grid.SetTextColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_CODE), false, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_NAME), false, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_SEX),
                    Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
                grid.SetDateColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_BIRTHDAY), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_JOINDATE), "", "");
                grid.SetTextColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_NATION), false, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_PHONE), false, true);
                // Workday type shows names from the lookup list; ViewGrid_RowCellStyle colours
                // this same column by its raw value.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Time_Keeping.WORKDAY_TYPE_ID),
                    Hr_Workday_Type.GetResultWordayType(GARRERIAMain));
                grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Time_Keeping.DATE_OF_WORK), false, true);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Employee_Time_Keeping.DATE_NUMBER_OF_WORK), 2);
                // Combo columns like this one show the name from a lookup table already in the
                // data set, while the row keeps the id.
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_DEPARTMENT),
                    DataObject.DataSet.Tables[HrConstants.HR_DEPARTMENT], HrConstants.HR_DEPARTMENT_NAME,
                    HrConstants.HR_EMPLOYEE_DEPARTMENT, ComboComType.NameOnly, true);
                grid.SetTextColumn(DataObject.GetFieldInfo(GARRERIAConstant.Hr_Department_Parent_ID), false, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_POSITION),
                    DataObject.DataSet.Tables[Hr_Position.TABLE_NAME], Hr_Position.COLUMN_NAME,
                    HrConstants.HR_EMPLOYEE_POSITION, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Position_Title.DEFAULT_ID_FIELD),
                    DataObject.DataSet.Tables[Hr_Position_Title.TABLE_NAME], Hr_Position_Title.NAME_FIELD,
                    Hr_Position_Title.DEFAULT_ID_FIELD, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Organization.ORGANIZATION_CODE),
                    DataObject.DataSet.Tables[Hr_Organization.DEFAULT_TABLE_NAME],
                    Hr_Organization.ORGANIZATION_NAME_FIELD, Hr_Organization.ORGANIZATION_CODE,
                    ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Working_Location_Detail.WORKING_LOCATION_ID),
                    DataObject.DataSet.Tables[Hr_Working_Location_Detail.TABLE_NAME],
                    Hr_Working_Location_Detail.WORKING_LOCATION_NAME,
                    Hr_Working_Location_Detail.WORKING_LOCATION_ID, ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_TYPE_OF_EMPLOYEE),
                    DataObject.DataSet.Tables[HrConstants.HR_SETUP_TYPE_OF_EMPLOYEE_TBL], GARRERIAConstant.Name,
                    HrConstants.HR_EMPLOYEE_TYPE_OF_EMPLOYEE, ComboComType.NameOnly, true);
                grid.SetDateColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_STARTWORKDATE), "", "");
                grid.SetDateColumn(DataObject.GetFieldInfo(HrConstants.HR_EMPLOYEE_ENDWORKDATE), "", "");
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_Employee_Time_Keeping.SHIFT_ID),
                    DataObject.DataSet.Tables[Hr_Shift.TABLE_NAME], Hr_Shift.COLUMN_NAME, Hr_Shift.ID_FIELD,
                    ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_INSURANCE_SALARY),
                    DataObject.DataSet.Tables[Hr_Shift.TABLE_NAME], Hr_Shift.COLUMN_NAME, Hr_Shift.ID_FIELD,
                    ComboComType.NameOnly, true);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_INSURANCE_SALARY_MORE),
                    DataObject.DataSet.Tables[Hr_Shift.TABLE_NAME], Hr_Shift.COLUMN_NAME, Hr_Shift.ID_FIELD,
                    ComboComType.NameOnly, true);

                grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_INSURANCE_PRO_START_DATE), HrConstants.HR_DATETIME_FORMAT);
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_INSURANCE_PRO_END_DATE), HrConstants.HR_DATETIME_FORMAT);
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_CHECK_IN_TIME), HrConstants.HR_DATETIME_FORMAT);
                grid.SetDateTimeColumn(DataObject.GetFieldInfo(Hr_CHECK_OUT_TIME), HrConstants.HR_DATETIME_FORMAT);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOH_REGULAR), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOH_COMPANY), areaNumber);
                // This employee ratio gets two more decimals than the others, for example 4 when
                // the system variable is 2.
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOH_EMPLOYEE), areaNumber + 2);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOTN_STAFF), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOTN_COMPANY), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOTN_EMPLOYEE), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOYT_STAFF), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOYT_COMPANY), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BOYT_EMPLOYEE), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHYT_ASSOCIATED), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHYT_HOUSEHOLD), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHYT_FARMER), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHMT_NORMAL), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHMT_NORMAL_COMPANY), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHMT_SPECIAL), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHMT_SPECIAL_COMPANY), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHTNLD_COMPANY), areaNumber);
                grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_RATIO_BHTNLD_EMPLOYEE), areaNumber);
                grid.SetComboMultiColumn(DataObject.GetFieldInfo(Hr_EMPLOYEE_STATUS_APPROVED),
                    Hr_Status_Approved_Days.GetResultApproved(GARRERIAMain));
                // The cell style handler is attached after binding, so it applies to the bound
                // view.
                grid.BindData();
                grid.ViewGrid.RowCellStyle +=
                    new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(ViewGrid_RowCellStyle);

            }
            catch (Exception e)
            {
                GARRERIAMessageBox.ShowErrorMessage(e.ToString());
            }
        }

        /// <summary>
        /// Raises the header row to 30 pixels so headers wrapped by GridColumnHeaderCustomDraw fit
        /// on two lines.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            grid.ViewGrid.ColumnPanelRowHeight = 30;
        }

        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Forces the check column to the far left after the base layout runs; it throws if the
            // grid has no such column.
            grid.ViewGrid.Columns[HrConstants.CHOOSEN_ROW].VisibleIndex = 0;
        }

        /// <summary>
        /// Left empty so that opening a row does not open an edit form.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            return;
        }

        /// <summary>
        /// Same no-op for the overload taking a group id.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object groupid, object id)
        {
            return;
        }

        /// <summary>
        /// Returning null means no dictionary edit form type is offered for any table.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return null;
        }

        /// <summary>
        /// Wraps every header's text and marks three fields with bold colours: blue, yellow, and
        /// green for the days-worked column. Any drawing error is swallowed so header painting
        /// never stops the form.
        /// </summary>
        public override void GridColumnHeaderCustomDraw(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column != null)
                {
                    e.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                    if (e.Column.FieldName.Equals(GARRERIA.Base.Systems.GARRERIAConstant.HiddenValue))
                    {
                        e.Appearance.ForeColor = Color.Blue;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(GARRERIA.Base.Systems.GARRERIAConstant.CanChangedValue))
                    {
                        e.Appearance.ForeColor = Color.Yellow;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                    else if (e.Column.FieldName.Equals(Hr_Employee_Time_Keeping.DATE_NUMBER_OF_WORK))
                    {
                        e.Appearance.ForeColor = Color.Green;
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Colours the workday type cell green for a work day, yellow for a day off and red for a
        /// holiday.
        /// </summary>
        void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                // Negative row handles are not data rows, so only real data rows are coloured.
                if (e.RowHandle >= 0)
                {
                    if (e.Column.FieldName.Equals(Hr_Employee_Time_Keeping.WORKDAY_TYPE_ID))
                    {
                        // The raw cell value is compared, not the displayed name; a DBNull value
                        // gives an empty string that matches no type, so the cell keeps its
                        // default colour.
                        string s = grid.ViewGrid.GetRowCellValue(e.RowHandle, Hr_Employee_Time_Keeping.WORKDAY_TYPE_ID).ToString();
                        if (s.Equals(Hr_Workday_Type.DayOfWork))
                        {
                            e.Appearance.BackColor = Color.Green;
                        }
                        else if (s.Equals(Hr_Workday_Type.DayOff))
                        {
                            e.Appearance.BackColor = Color.Yellow;
                        }
                        else if (s.Equals(Hr_Workday_Type.Holiday))
                        {
                            e.Appearance.BackColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors go to the shared exception manager instead of a message box, since this
                // runs on every cell paint.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Only forwards to the base closing logic.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The whole loaded table is handed back, checked and unchecked rows alike; the caller
            // has to filter on the check column itself.
            if (mHr_AtdCompEmployees.DataTable.Rows.Count > 0)
            {
                tblEmployee = mHr_AtdCompEmployees.DataTable;
            }
            // Setting DialogResult on a modal form closes it and returns Yes to the caller,
            // whether or not any rows were copied.
            DialogResult = DialogResult.Yes;
        }

        private void chk_CheckedChanged(object sender, EventArgs e)
        {
            // Label and values follow the checkbox state: checked writes 1 to every row's check
            // column and changes the label to the "deselect all" text, unchecked writes 0 and
            // restores the "select all" text.
            if (chk.CheckBox.Checked)
            {
                // The localized label is looked up by the control name plus a suffix, with the
                // Vietnamese text as the fallback.
                chk.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(chk.Name + GARRERIAConstant.Text, "Không Chọn Tất Cả");
                // RowCount counts only the rows the view shows, so rows hidden by a filter keep
                // their current value.
                for (int j = grid.ViewGrid.RowCount, i = 0; i < j; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, CHOOSEN_ROW, 1);
                }
            }
            else
            {
                chk.LabelText = GARRERIAMain.ResourceManager.GetLocalizedText(chk.Name + GARRERIAConstant.UnCheckedText, "Chọn tất cả");
                for (int j = grid.ViewGrid.RowCount, i = 0; i < j; i++)
                {
                    grid.ViewGrid.SetRowCellValue(i, CHOOSEN_ROW, 0);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }
    }
}
