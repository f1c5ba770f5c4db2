/*
 * Shows and edits employee base-salary records for one timekeeping type in a grid, using a
 * Pr_Employee_Salary_Base_New data object held as the base DataObject. The two constructors that
 * take a security row store the employee, timekeeping type, permissions and JSON key. They then
 * call SetControls, LoadData, BindGrid, ConfigGrid and LoadLayout in that order, so the data
 * object exists before any grid column is declared. The period combo and the two date pickers feed
 * dayStart and dayEnd, which RefreshData copies into the data object before it reloads. Grid
 * events limit editing per column, fill group-salary fields from lookup tables and recompute
 * expiration dates, and UpdateRecord runs a calculation check before the base save.
 */
namespace GARRERIA.HRMUI.PR
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.ImportData;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.Common;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMBusiness.PR;
    using GARRERIA.HRMUI.Systems;
    using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Functions = GARRERIA.Base.Utilities.Functions;

    /// <summary>
    /// Edit-list form over the Pr_Employee_Salary_Base_New table. Most grid and toolbar behaviour
    /// comes from FrmDataEditList, and this class overrides the loading, column setup, validation,
    /// new-record, save, print and import steps.
    /// </summary>
    public class FrmPr_Employee_Salary_Base_New_EditList : FrmDataEditList
    {
        /// <summary>
        /// Same instance as base.DataObject, cast once in LoadData. It is null until the first
        /// LoadData call, and BindGrid, NewRecord and the grid handlers dereference it, so LoadData
        /// has to run before them.
        /// </summary>
        private Pr_Employee_Salary_Base_New salaryBaseNew;
        /// <summary>
        /// Passed unchanged to CheckSysFormCalculation in UpdateRecord. No member of this class
        /// assigns it, so it stays false.
        /// </summary>
        private bool checkCalculation;
        /// <summary>
        /// Set only by the constructors that take a security row. When true, it adds "_Request" to
        /// the form name, and it is also passed to the calculation check on save.
        /// </summary>
        private bool isHr;
        /// <summary>
        /// When true, SetControls switches the period to the whole calendar year and LoadLayout
        /// hides the top filter panel.
        /// </summary>
        private bool showInDate;
        /// <summary>
        /// Security row from Pr_Employee_Salary_Base_Sec_User. LayoutGrid reads its
        /// DM_TABLE_EXCLUDE value to decide which columns to hide. Only the constructors that take
        /// this row assign it.
        /// </summary>
        private DataRow rowSecUser;
        /// <summary>
        /// An empty value means the form lists records for more than one employee. In that case
        /// LoadLayout hides New and Copy, LayoutGrid groups rows by Work_Affected_Date, and
        /// NewRecord refuses to add a record.
        /// </summary>
        private string employeeId = string.Empty;
        private string timeKeepingType = string.Empty;
        /// <summary>
        /// dayStart and dayEnd are the filter period that LoadData hands to the data object.
        /// RefreshData, CboTime_ComboChange and SetControls overwrite them.
        /// </summary>
        private DateTime dayEnd = DateTime.Today;
        private DateTime dayStart = DateTime.Today;
        /// <summary>
        /// A null list means a plain database load and no per-column edit check. Otherwise the
        /// entry whose TableName matches the data object's table decides which columns can be
        /// edited, and LoadData switches to the JSON-aware load path.
        /// </summary>
        private List<UserPermission> permissions;
        /// <summary>
        /// Only the constructor with fr_key_Json sets a non-empty value. When permissions is also
        /// set, a non-empty key makes LoadData fill the object from stored JSON data for this key
        /// and stepId instead of running a database load.
        /// </summary>
        private string frKeyJson = string.Empty;
        private int stepId;
        private IContainer components;
        private GARRERIAButton cmdRefresh;
        private GARRERIADateCom dtpDayEnd;
        private GARRERIADateCom dtpDayStart;
        private GARRERIASingleComboCom cboTime;

        /// <summary>
        /// Builds only the designer controls. It does no grid configuration, layout or data
        /// loading.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_EditList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Configures the grid and loads the layout, but it loads no data and does not call
        /// SetControls. The filter fields keep today's date.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_EditList(GARRERIAMain ftsmain) : base(ftsmain)
        {
            this.employeeId = string.Empty;
            this.timeKeepingType = string.Empty;
            this.dayEnd = DateTime.Today;
            this.dayStart = DateTime.Today;
            this.frKeyJson = string.Empty;
            this.InitializeComponent();
            base.ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// Same as the previous constructor, with the base dialog flag passed on and SetControls
        /// called last. Because showInDate is false here, SetControls does nothing.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_EditList(GARRERIAMain ftsmain, bool showdialog) : base(ftsmain, showdialog)
        {
            this.employeeId = string.Empty;
            this.timeKeepingType = string.Empty;
            this.dayEnd = DateTime.Today;
            this.dayStart = DateTime.Today;
            this.frKeyJson = string.Empty;
            this.InitializeComponent();
            base.ShowTextFooter = false;
            base.ConfigGrid();
            base.LoadLayout();
            this.SetControls();
        }

        /// <summary>
        /// Full start-up for one employee or a whole timekeeping type. Example: _timeKeepingType
        /// "X" with _is_hr true appends "X_Request" to the base form name. SetControls runs before
        /// LoadData so that a year period chosen there is already in dayStart and dayEnd.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_EditList(GARRERIAMain ftsmain, bool showdialog, DataRow row_sec_user, string _timeKeepingType, string _employee_id, bool _is_hr, bool showInDate = false, List<UserPermission> permissions = null, int step_id = 0) : base(ftsmain, showdialog)
        {
            this.employeeId = string.Empty;
            this.timeKeepingType = string.Empty;
            this.dayEnd = DateTime.Today;
            this.dayStart = DateTime.Today;
            this.frKeyJson = string.Empty;
            this.employeeId = _employee_id;
            this.timeKeepingType = _timeKeepingType;
            this.stepId = step_id;
            this.isHr = _is_hr;
            this.rowSecUser = row_sec_user;
            this.showInDate = showInDate;
            this.permissions = permissions;
            this.InitializeComponent();
            base.Name += _timeKeepingType;
            if (this.isHr)
            {
                base.Name += "_Request";
            }
            base.ShowTextFooter = false;
            this.SetControls();
            this.LoadData();
            // BindGrid reads tables from salaryBaseNew, so it must follow LoadData. ConfigGrid and
            // LoadLayout come after it because LoadLayout locks grid columns by field name, and
            // those columns only exist once BindGrid has created the grid.
            this.BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// Same start-up sequence as the dialog constructor, but it uses the non-dialog base
        /// constructor and takes a JSON master key. With permissions set, that key moves LoadData
        /// to the JSON load path.
        /// </summary>
        public FrmPr_Employee_Salary_Base_New_EditList(GARRERIAMain ftsmain, DataRow row_sec_user, string _timeKeepingType, string fr_key_Json, string empID, bool _is_hr, List<UserPermission> permissions, bool showInDate = false, int step_id = 0) : base(ftsmain)
        {
            this.employeeId = string.Empty;
            this.timeKeepingType = string.Empty;
            this.dayEnd = DateTime.Today;
            this.dayStart = DateTime.Today;
            this.frKeyJson = string.Empty;
            this.frKeyJson = fr_key_Json;
            this.timeKeepingType = _timeKeepingType;
            this.stepId = step_id;
            this.isHr = _is_hr;
            this.rowSecUser = row_sec_user;
            this.showInDate = showInDate;
            this.employeeId = empID;
            this.permissions = permissions;
            this.InitializeComponent();
            base.Name += _timeKeepingType;
            if (this.isHr)
            {
                base.Name += "_Request";
            }
            base.ShowTextFooter = false;
            this.SetControls();
            this.LoadData();
            this.BindGrid();
            base.ConfigGrid();
            base.LoadLayout();
        }

        /// <summary>
        /// On the first call it only creates the data object and keeps it in both DataObject and
        /// salaryBaseNew; it applies no filters and loads no rows. Each later call, such as the one
        /// from RefreshData, copies the form name, timekeeping type, employee and period into the
        /// object and then loads.
        /// </summary>
        public override void LoadData()
        {
            if (this.salaryBaseNew == null)
            {
                base.DataObject = new Pr_Employee_Salary_Base_New(base.GARRERIAMain);
                this.salaryBaseNew = (Pr_Employee_Salary_Base_New)base.DataObject;
            }
            else
            {
                // The form name, including any timekeeping-type and "_Request" suffix, is copied
                // only while the object's FormName is still empty, so a name set earlier is kept.
                if (this.salaryBaseNew.FormName.Equals(string.Empty))
                {
                    this.salaryBaseNew.FormName = base.Name;
                }
                this.salaryBaseNew.TimeKeepingType = timeKeepingType;
                this.salaryBaseNew.Employee_id = employeeId;
                this.salaryBaseNew.Day_Start = this.dayStart;
                this.salaryBaseNew.Day_End = this.dayEnd;
                // Without a permission list the object loads straight from the database, and
                // IsLoadFromJsonData and the JSON key are not touched.
                if (this.permissions == null)
                {
                    this.salaryBaseNew.LoadData();
                    return;
                }
                this.salaryBaseNew.IsLoadFromJsonData = true;
                this.salaryBaseNew.Fr_Key_JsonData = this.frKeyJson;
                this.salaryBaseNew.Step_ID = this.stepId;
                // With a non-empty key, Json_Data loads the stored rows for this master key and
                // step, copies them into the data object, and LoadOtherDm is called instead of
                // LoadData. An empty key falls through to the normal LoadData.
                if (!this.frKeyJson.Equals(string.Empty))
                {
                    Json_Data json_data = new Json_Data(base.GARRERIAMain, true);
                    json_data.LoadDataByMasterFrKey(this.frKeyJson, this.stepId);
                    json_data.LoadJsonDataToObjectBase(base.DataObject);
                    this.salaryBaseNew.LoadOtherDm();
                    return;
                }
                this.salaryBaseNew.LoadData();
            }
        }

        /// <summary>
        /// Reads both date pickers, then reloads and expands every group. A picker whose value is
        /// null or an empty string keeps the previous dayStart or dayEnd. Any exception is shown as
        /// an error message instead of being thrown.
        /// </summary>
        private void RefreshData()
        {
            try
            {
                if (this.dtpDayStart.DateTime.EditValue != null)
                {
                    if (this.dtpDayStart.DateTime.EditValue.ToString() != string.Empty)
                    {
                        this.dayStart = Convert.ToDateTime(this.dtpDayStart.DateTime.EditValue);
                    }
                }
                if (this.dtpDayEnd.DateTime.EditValue != null)
                {
                    if (this.dtpDayEnd.DateTime.EditValue.ToString() != string.Empty)
                    {
                        this.dayEnd = Convert.ToDateTime(this.dtpDayEnd.DateTime.EditValue);
                    }
                }
                this.LoadData();
                base.grid.ViewGrid.ExpandAllGroups();
            }
            catch (Exception exception)
            {
                GARRERIAMessageBox.ShowErrorMessage(exception.Message);
            }
        }

        /// <summary>
        /// Reloads the report periods into the combo and selects the first entry whose start and
        /// end both equal the given dates. If no entry matches, the combo selection is left alone.
        /// The pickers receive the dates in either case.
        /// </summary>
        private void SelectReportPeriod(DateTime start, DateTime end)
        {
            ArrayList c = ReportPeriod.LoadReportPeriod(base.GARRERIAMain, true);
            this.cboTime.Set(c);
            for (int i = 0; i < this.cboTime.ComboBox.Properties.Items.Count; i++)
            {
                ReportPeriod period = (ReportPeriod)this.cboTime.ComboBox.Properties.Items[i];
                if (period.DayStart.Equals(start))
                {
                    if (period.DayEnd.Equals(end))
                    {
                        this.cboTime.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            this.dtpDayStart.DateTime.EditValue = start;
            this.dtpDayEnd.DateTime.EditValue = end;
        }

        /// <summary>
        /// Copies the chosen period into the filter fields and both pickers. Data is not reloaded
        /// here; that waits for the refresh button.
        /// </summary>
        private void CboTime_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                ReportPeriod period = (ReportPeriod)this.cboTime.ComboBox.SelectedItem;
                this.dayStart = period.DayStart;
                this.dayEnd = period.DayEnd;
                this.dtpDayStart.DateTime.EditValue = period.DayStart;
                this.dtpDayEnd.DateTime.EditValue = period.DayEnd;
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Example: with dayStart anywhere in year Y, dayStart becomes January 1 of Y, and
        /// AddYears(1).AddDays(-1) gives December 31 of Y. SelectReportPeriod then shows that pair
        /// in the combo when a matching period exists. Because the constructors leave dayStart at
        /// today, the year is the current one.
        /// </summary>
        public override void SetControls()
        {
            if (this.showInDate)
            {
                this.dayStart = new DateTime(this.dayStart.Year, 1, 1);
                this.dayEnd = this.dayStart.AddYears(1).AddDays(-1.0);
                this.SelectReportPeriod(this.dayStart, this.dayEnd);
            }
        }

        /// <summary>
        /// Declares the editors and display settings for each grid column, binds the data and
        /// attaches the per-column permission check. Every field named here has to exist in the
        /// data object's field info, because each call looks it up through GetFieldInfo.
        /// </summary>
        public void BindGrid()
        {
            base.grid.CreateGrid(this.salaryBaseNew.DataSet, this.salaryBaseNew.DataTable, this.salaryBaseNew.TableName);
            base.grid.SetCheckHeaderColumn(this.salaryBaseNew.GetFieldInfo("Active"));
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Section_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Department_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Division_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Job_Title_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Job_Position_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Record_Status_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Branch_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Company_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Work_Affected_Date"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Status"), false, true);
            base.grid.SetDateColumn(this.salaryBaseNew.GetFieldInfo("Effective_Date"), string.Empty, string.Empty);
            base.grid.SetDateColumn(this.salaryBaseNew.GetFieldInfo("Day_End"), string.Empty, string.Empty);
            base.grid.SetDateTimeColumn(this.salaryBaseNew.GetFieldInfo("Last_Change_Time"), "g");
            DataRow row = null;
            int allowanceValue = 0;
            // Adds one number column for each allowance-type row. The table's rows are searched by
            // its two-part key: the object's Employee_id and the row's Allowance_Type. A found row
            // supplies Allowance_Value, and a missing row gives 0; the value is passed as the
            // second argument of SetNumberColumn.
            foreach (DataRow row2 in base.DataObject.DataSet.Tables["Dm_Salary_Allowance_Type_View"].Rows)
            {
                row = base.DataObject.DataSet.Tables["Dm_Salary_Allowance_Type_View"].Rows.Find(new object[] { this.salaryBaseNew.Employee_id, row2["Allowance_Type"].ToString() });
                allowanceValue = 0;
                if (row != null)
                {
                    allowanceValue = Convert.ToInt32(row["Allowance_Value"]);
                }
                base.grid.SetNumberColumn(base.DataObject.GetFieldInfo(row2["Allowance_Type"].ToString()), allowanceValue);
                // Some allowance types also set up a second column with the same value. For
                // example, a row with Allowance_Type "Allk_Dex" configures both Allk_Dex and
                // Allk_Uniform. Types not listed here configure only their own column.
                if (row2["Allowance_Type"].ToString().Equals("Allk_Meal_Party"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_Meal"), allowanceValue);
                    continue;
                }
                if (row2["Allowance_Type"].ToString().Equals("Allk_Dex"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_Uniform"), allowanceValue);
                    continue;
                }
                if (row2["Allowance_Type"].ToString().Equals("Allk_Eat_Bus"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_Phone"), allowanceValue);
                    continue;
                }
                if (row2["Allowance_Type"].ToString().Equals("Allk_Farmingsea"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_Durable"), allowanceValue);
                    continue;
                }
                if (row2["Allowance_Type"].ToString().Equals("Allk_Revenue_Enhance"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_Equipment"), allowanceValue);
                    continue;
                }
                if (row2["Allowance_Type"].ToString().Equals("Allk_Parking"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_Education"), allowanceValue);
                    continue;
                }
                if (row2["Allowance_Type"].ToString().Equals("Allk_Remuneration"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_Note"), allowanceValue);
                }
                else if (row2["Allowance_Type"].ToString().Equals("Allk_Congress"))
                {
                    base.grid.SetNumberColumn(base.DataObject.GetFieldInfo("Allk_SelfTrans"), allowanceValue);
                    continue;
                }
            }
            base.grid.SetComboMultiColumn(base.DataObject.GetFieldInfo("Group_Salary_ID"), base.DataObject.DataSet.Tables["Dm_Group_Salary_Common_View"], "Group_Salary_ID", "Group_Salary_ID", ComboComType.NameOnly, true);
            base.grid.SetTextColumn(base.DataObject.GetFieldInfo("Working_Day"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Code"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Order_No"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Group_Name"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Group_Type"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Count_Time_1L"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Count_Time_2L"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Count_Time_3L"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Count_Time_4L"), false, true);
            base.grid.SetDateColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Day_Expiration"), string.Empty, string.Empty);
            base.grid.SetDateColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Day_Effective"), string.Empty, string.Empty);
            base.grid.SetCheckColumn(this.salaryBaseNew.GetFieldInfo("Allow_Edit"));
            base.grid.SetCheckColumn(this.salaryBaseNew.GetFieldInfo("Allow_Grade"));
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Salary_Rank"), false, true);
            base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Salary_Amount"), false, true);
            // Runs only when the reference table has rows. It loads the two group-salary lookup
            // tables, turns Fr_Key_Group_Salary into a combo keyed by Fr_Key_Group_Salary that
            // shows Group_Salary_Code, declares the group text columns again and shows Status as
            // lookup text. GridValidatingCell and GridTextBoxLookup later read these tables.
            if (this.salaryBaseNew.DataSet.Tables["Reference_Pr_Employee_Salary_Base_New_View"].Rows.Count > 0)
            {
                this.salaryBaseNew.LoadOtherDm("Dm_Hr_Group_Salary_View");
                this.salaryBaseNew.LoadOtherDm("Dm_Qlsx_Group_Salary_View");
                base.grid.SetComboMultiColumn(this.salaryBaseNew.GetFieldInfo("Fr_Key_Group_Salary"), this.salaryBaseNew.DataSet.Tables["Dm_Hr_Group_Salary_View"], "Group_Salary_Code", "Fr_Key_Group_Salary", ComboComType.NameOnly, true);
                base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Code"), false, true);
                base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Order_No"), false, true);
                base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Name"), false, true);
                base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Group_Name"), false, true);
                base.grid.SetTextColumn(this.salaryBaseNew.GetFieldInfo("Group_Salary_Group_Type"), false, true);
                base.grid.SetLookupTextColumn(this.salaryBaseNew.GetFieldInfo("Status"));
            }
            base.grid.BindData();
            // The handler is attached each time BindGrid runs. The constructors call BindGrid
            // once.
            base.grid.ViewGrid.ShowingEditor += new CancelEventHandler(this.ViewGrid_ShowingEditor);
        }

        /// <summary>
        /// Stops an editor from opening on a column the user may not edit. It takes the first
        /// permission entry whose TableName equals the data object's table, and if that entry's
        /// ListColumnEdit lacks the focused field, it shows a localized message naming the table
        /// and field and cancels. With no permission list, or no matching entry, nothing is blocked
        /// here.
        /// </summary>
        private void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView view = (GridView)sender;
            GridColumn focusedColumn = view.FocusedColumn;
            int focusedRowHandle = view.FocusedRowHandle;
            if (this.permissions != null)
            {
                UserPermission permission = this.permissions.Where<UserPermission>(p => p.TableName.Equals(base.DataObject.TableName)).FirstOrDefault<UserPermission>();
                if (permission != null)
                {
                    if (!permission.ListColumnEdit.Contains(focusedColumn.FieldName))
                    {
                        GARRERIAMessageBox.ShowErrorMessage(string.Format(base.GARRERIAMain.ResourceManager.GetLocalizedText("User_does_not_have_right_to_save_on_table", "Người dùng không có quyền chỉnh sửa trên bảng {0}, trường thông tin {1}"), base.DataObject.TableName, focusedColumn.FieldName));
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base layout load and then adjusts it. Without an employee, New and Copy are
        /// hidden. Save-and-new and Print are hidden in every case, the filter row is turned off
        /// and several computed or reference columns are made read-only. Each column is looked up
        /// by field name, so BindGrid must already have created it.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            try
            {
                base.LoadLayout(ftsmain);
                if (employeeId.Equals(string.Empty))
                {
                    base.ToolBar.NewVisible = BarItemVisibility.Never;
                    base.ToolBar.CopyVisible = BarItemVisibility.Never;
                }
                base.ToolBar.SaveNewVisible = BarItemVisibility.Never;
                base.ToolBar.PrintVisible = BarItemVisibility.Never;
                base.grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
                base.grid.ViewGrid.Columns["Allk_Working_Affected_Pay_Sum"].OptionsColumn.AllowEdit = false;
                base.grid.ViewGrid.Columns["Working_Affected_Date"].OptionsColumn.AllowEdit = false;
                base.grid.ViewGrid.Columns["Work_Affected_Date"].OptionsColumn.AllowEdit = false;
                base.grid.ViewGrid.Columns["Status"].OptionsColumn.AllowEdit = false;
                base.grid.ViewGrid.Columns["Group_Salary_Day_Effective"].OptionsColumn.AllowEdit = false;
                base.grid.ViewGrid.Columns["Branch_Name"].OptionsColumn.AllowEdit = false;
                // The group-salary columns are locked only when the reference table has rows. In
                // that case their values are filled from the chosen group in GridTextBoxLookup
                // rather than typed in.
                if (this.salaryBaseNew.DataSet.Tables["Reference_Pr_Employee_Salary_Base_New_View"].Rows.Count > 0)
                {
                    base.grid.ViewGrid.Columns["Fr_Key_Group_Salary"].OptionsColumn.AllowEdit = false;
                    base.grid.ViewGrid.Columns["Group_Salary_Code"].OptionsColumn.AllowEdit = false;
                    base.grid.ViewGrid.Columns["Group_Salary_Order_No"].OptionsColumn.AllowEdit = false;
                    base.grid.ViewGrid.Columns["Group_Salary_Name"].OptionsColumn.AllowEdit = false;
                    base.grid.ViewGrid.Columns["Group_Salary_Group_Name"].OptionsColumn.AllowEdit = false;
                    base.grid.ViewGrid.Columns["Group_Salary_Group_Type"].OptionsColumn.AllowEdit = false;
                }
                // The top panel with the period combo, date pickers and refresh button is hidden
                // when showInDate fixed the period to a whole year.
                if (this.showInDate)
                {
                    base.groupTop.Visible = false;
                }
                else
                {
                    base.groupTop.Visible = true;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Applies the base layout, then hides every column whose Name (not FieldName) appears in
        /// the security row's DM_TABLE_EXCLUDE list, as checked by Functions.InList. It also makes
        /// every Allk_ column and a set of named fields read-only.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            base.grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            string s = rowSecUser["DM_TABLE_EXCLUDE"].ToString();
            foreach (GridColumn column in base.grid.ViewGrid.Columns)
            {
                if (Functions.InList(column.Name, s))
                {
                    column.Visible = false;
                }
                if ((((column.FieldName.StartsWith("Allk_") || column.FieldName.Equals("Work_Affected_Date")) || (column.FieldName.Equals("Effective_Date") || column.FieldName.Equals("Step_Name"))) || ((column.FieldName.Equals("Step_Description") || column.FieldName.Equals("Salary_Amount")) || (column.FieldName.Equals("Description") || column.FieldName.Equals("Reason_Name")))) || column.FieldName.Equals("Fr_Key_Group_Salary"))
                {
                    column.OptionsColumn.AllowEdit = false;
                }
            }
            // When the list covers many employees, rows are grouped by Work_Affected_Date and
            // every group is expanded.
            if (employeeId.Equals(string.Empty))
            {
                base.grid.ViewGrid.Columns["Work_Affected_Date"].Group();
                base.grid.ViewGrid.ExpandAllGroups();
            }
        }

        /// <summary>
        /// Handles a lookup only on the Fr_Key_Group_Salary column, matched without regard to case.
        /// Other columns return without doing anything. The row needs an Effective_Date; without
        /// one, an error message is shown and nothing changes.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                if (ncol.FieldName.ToUpper().Equals("Fr_Key_Group_Salary".ToUpper()))
                {
                    if (base.grid.ViewGrid.GetFocusedRowCellValue("Effective_Date") == null || base.grid.ViewGrid.GetFocusedRowCellValue("Effective_Date").ToString().Equals(""))
                    {
                        GARRERIAMessageBox.ShowErrorMessage("Chưa có thông tin ngày bắt đầu!");
                        return;
                    }
                    // Both the text form and the parsed form of Effective_Date are passed on and
                    // used in the key below; a value Convert.ToDateTime cannot parse throws a
                    // FormatException, which the GARRERIAException catch does not handle.
                    string näm = base.grid.ViewGrid.GetFocusedRowCellValue("Effective_Date").ToString();
                    DateTime ngàybắtđầu = Convert.ToDateTime(base.grid.ViewGrid.GetFocusedRowCellValue("Effective_Date"));
                    // Reloads Dm_Hr_Group_Salary_View for this effective date before the lookup.
                    // If that leaves the table empty, the localized "no group salary data" message
                    // is shown instead of the lookup list.
                    Dm_Hr_Group_Salary.LoadDmHrGroupSalaryView(base.GARRERIAMain, base.DataObject.DataSet, näm, ngàybắtđầu);
                    if (base.DataObject.DataSet.Tables["Dm_Hr_Group_Salary_View"].Rows.Count > 0)
                    {
                        bool b = ProcessLookupColumn(gr, textbox, "Dm_Hr_Group_Salary_View", "", nrow, ncol, new string[] { "Fr_Key_Group_Salary" }, new string[] { "Fr_Key_Group_Salary" });
                        // After a group is picked, and only when the reference table has rows, the
                        // group row is found by the three-part key (date text, parsed date, chosen
                        // key). Each mapping row then copies Reference_Field_Name from the group
                        // into Field_Name_Main on the grid row.
                        if (base.DataObject.DataSet.Tables["Reference_Pr_Employee_Salary_Base_New_View"].Rows.Count > 0)
                        {
                            string groupSalaryKey = base.grid.ViewGrid.GetFocusedRowCellValue("Fr_Key_Group_Salary").ToString();
                            DataRowCollection rows = base.DataObject.DataSet.Tables["Dm_Hr_Group_Salary_View"].Rows;
                            object[] keyValues = new object[] { näm, ngàybắtđầu, groupSalaryKey };
                            DataRow drGroupTemp = rows.Find(keyValues);
                            if (drGroupTemp != null)
                            {
                                DataRow drIns = base.grid.ViewGrid.GetDataRow(nrow);
                                foreach (DataRow drRef in base.DataObject.DataSet.Tables["Reference_Pr_Employee_Salary_Base_New_View"].Rows)
                                {
                                    if (base.DataObject.DataTable.Columns.Contains(drRef["Field_Name_Main"].ToString()))
                                    {
                                        if (drGroupTemp.Table.Columns.Contains(drRef["Reference_Field_Name"].ToString()))
                                        {
                                            drIns[drRef["Field_Name_Main"].ToString()] = drGroupTemp[drRef["Reference_Field_Name"].ToString()];
                                            // Example: a group whose Group_Salary_Day_Expiration
                                            // is 12 sets Expiration_Date to 12 months after the
                                            // effective date.
                                            if (drRef["Reference_Field_Name"].ToString().Equals("Day_Expiration"))
                                            {
                                                int numMonth = Convert.ToInt32(base.grid.GetValue(nrow, "Group_Salary_Day_Expiration"));
                                                base.grid.SetValue(nrow, "Expiration_Date", ngàybắtđầu.AddMonths(numMonth));
                                            }
                                            continue;
                                        }
                                    }
                                    // Runs when a mapping names a field that is missing from the
                                    // main table or from the group row. Answering No stops at
                                    // once, leaves the copied fields as they are and skips
                                    // EndEdit. Answering Yes moves on to the next mapping.
                                    if (GARRERIAMessageBox.ShowYesNoMessage(string.Concat(new string[] { "Nhóm lương ", textbox.Text, " không có cột thông tin ", drRef["Reference_Field_Name"].ToString(), ".\r\nBạn có muốn tiếp tục chọn nhóm lương khác không?" })) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                // Commits the edits made to the grid row during the copy loop.
                                drIns.EndEdit();
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("cur_23_group_salary_have_not_data_please_create_at_tab_group_salary", "Chọn nhóm lương, yêu cầu duyệt, chưa thấy dữ liệu, kiểm tra tab Nhóm lương!"));
                    }
                }
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Writes the edited value into the focused row and commits it to the binding and to the
        /// data object. Negative row handles, such as group rows, are ignored. Lookup editors skip
        /// only the date-specific branch; the general write below still runs for them.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                int focusedRowHandle = gridview.FocusedRowHandle;
                if (focusedRowHandle >= 0)
                {
                    GridColumn focusedColumn;
                    BaseEdit baseEdt = gridview.ActiveEditor;
                    if (!(gridview.ActiveEditor is LookUpEdit))
                    {
                        // Applies only to a date editor whose Tag is set. The value is committed
                        // first so that UpdateDate_Expiration reads the new Effective_Date from
                        // the grid row when it recomputes the expiration.
                        if ((gridview.ActiveEditor is DateEdit && baseEdt != null && baseEdt.Tag != null) && (gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0))
                        {
                            focusedColumn = gridview.FocusedColumn;
                            int rowhandle = gridview.FocusedRowHandle;
                            base.grid.SetValue(rowhandle, focusedColumn.FieldName, e.Value);
                            base.grid.BindingContext[base.grid.DataSource, base.grid.DataMember].EndCurrentEdit();
                            this.salaryBaseNew.EndEdit();
                            if (focusedColumn.FieldName.ToUpper().Equals("Effective_Date".ToUpper()))
                            {
                                DataRow drGrid = base.grid.ViewGrid.GetDataRow(rowhandle);
                                this.salaryBaseNew.UpdateDate_Expiration(drGrid);
                            }
                        }
                    }
                    // The value is written again here for every editor type. For
                    // Fr_Key_Group_Salary, the name, code, order number and count time are then
                    // looked up in Dm_Qlsx_Group_Salary_View and copied into the row.
                    focusedColumn = gridview.FocusedColumn;
                    base.grid.SetValue(focusedRowHandle, focusedColumn.FieldName, e.Value);
                    if (focusedColumn.FieldName.ToUpper().Equals("Fr_Key_Group_Salary".ToUpper()))
                    {
                        string groupName = string.Empty;
                        string groupCode = string.Empty;
                        string seqNo = string.Empty;
                        string countTime = string.Empty;
                        groupName = Dm_Group_Salary.Get_Group_Salary_Name(this.salaryBaseNew.DataSet.Tables["Dm_Qlsx_Group_Salary_View"], e.Value.ToString(), out groupCode, out seqNo, out countTime);
                        base.grid.SetValue(focusedRowHandle, "Group_Salary_Name", groupName);
                        base.grid.SetValue(focusedRowHandle, "Group_Salary_Code", groupCode);
                        base.grid.SetValue(focusedRowHandle, "Group_Salary_Order_No", seqNo);
                        base.grid.SetValue(focusedRowHandle, "Group_Count_Time", countTime);
                    }
                    base.grid.BindingContext[base.grid.DataSource, base.grid.DataMember].EndCurrentEdit();
                    this.salaryBaseNew.EndEdit();
                }
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Refuses to add when no employee is set. If the first table row came from the database
        /// (its state is not Added), a copy of an existing record is created so that the current
        /// values carry over. When the table is empty, or its first row is still unsaved, a blank
        /// record is added.
        /// </summary>
        public override void NewRecord()
        {
            if (this.employeeId.Equals(string.Empty))
            {
                GARRERIAMessageBox.ShowErrorMessage("Không tìm thấy ID nhân viên");
            }
            else if (this.salaryBaseNew.DataTable.Rows.Count > 0)
            {
                if (this.salaryBaseNew.DataTable.Rows[0].RowState != DataRowState.Added)
                {
                    base.CopyRecord();
                }
                else
                {
                    base.NewRecord();
                }
            }
            else
            {
                base.NewRecord();
            }
        }

        /// <summary>
        /// Checks the edit right, runs the form calculation check and then calls the base save. The
        /// base save runs after a failed check only if the check threw a general exception.
        /// </summary>
        public override void UpdateRecord()
        {
            try
            {
                // A refused right raises a GARRERIAException. The first catch then hides the wait
                // dialog, reports the error, calls OnError and returns without saving.
                this.CheckSecurityBussiess(DataAction.EditAction);
                ((Control)base.ToolBar).Focus();
                base.GARRERIAMain.WaitDialogShow("", "", true, 99);

                string otherTableNameWithInvalidData = string.Empty;
                // The form calculation check runs with the wait dialog shown; a failed check shows
                // its message and stops the save.
                bool check = base.DataObject.CheckSysFormCalculation(base.DataObject.DataTable, ref otherTableNameWithInvalidData, this.checkCalculation, this.isHr);
                // The wait dialog is hidden before any message is shown.
                base.GARRERIAMain.WaitDialogHide();
                if (!check)
                {
                    GARRERIAMessageBox.ShowErrorMessage(otherTableNameWithInvalidData);
                    return;
                }
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.WaitDialogHide();
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
                this.OnError(exception);
                return;
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            // Save still runs after a general exception, which is only shown as a message; only a
            // GARRERIAException stops it.
            base.UpdateRecord();
            // When the form is shown modally, ShowFormSalary treats DialogResult.OK as a
            // successful save.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Resolves the list form type for a table name through the shared UI's type map.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type for a table name through the HRM type map.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Collects Section_Code and Group_Salary_Code from rows where Active = 1, in table order.
        /// Each code is trimmed and duplicates are kept. Example: two active rows with sections A
        /// and B give "A,B". The print form opens only when both lists are non-empty.
        /// </summary>
        public override void PrintRecord()
        {
            DataView view;
            if (base.ToolBar.PrintEnable)
            {
                ((Control)base.ToolBar).Focus();
                string param_wage = string.Empty;
                string param_group = string.Empty;
                view = new DataView(base.DataObject.DataTable)
                {
                    RowFilter = "Active = 1"
                };
                foreach (DataRowView rowView in view)
                {
                    param_wage = (param_wage.Length == 0) ? rowView["Section_Code"].ToString().Trim() : string.Concat(new string[] { param_wage, ",", rowView["Section_Code"].ToString().Trim() });
                    param_group = (param_group.Length == 0) ? rowView["Group_Salary_Code"].ToString().Trim() : string.Concat(new string[] { param_group, ",", rowView["Group_Salary_Code"].ToString().Trim() });
                }

                if (param_wage.Length > 0 && param_group.Length > 0)
                {
                    IWin32Window owner = (IWin32Window)new FrmPr_Employee_Salary_Base_New_Print(base.GARRERIAMain, param_group, param_wage, this.timeKeepingType);
                    DialogResult result = ((Form)owner).ShowDialog();
                }
            }
        }

        /// <summary>
        /// Rereads the picker dates and reloads through RefreshData.
        /// </summary>
        private void CmdRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Opens a modal salary editor for one employee and returns true only when it closes with
        /// OK. The old-style form is used when IsSalaryNew returns false. Otherwise the employee's
        /// timekeeping type chooses a security row, and when no row is found the user is told they
        /// lack the right and false is returned.
        /// </summary>
        public static bool ShowFormSalary(GARRERIAMain garreriaMain, string employee_id, string employee_name)
        {
            bool re = false;
            if (!Pr_Employee_Salary_Base_Sec_User.IsSalaryNew(garreriaMain))
            {
                FrmPr_Employee_Salary_Base_EditList salaryEdit = new FrmPr_Employee_Salary_Base_EditList(garreriaMain, true, string.Empty, employee_id, false, false);
                string oldText = salaryEdit.Text;
                salaryEdit.Text = oldText + " : " + "[" + employee_id + "]" + " - " + employee_name;
                if (salaryEdit.ShowDialog() == DialogResult.OK)
                {
                    re = true;
                }
                salaryEdit.Text = oldText;
            }
            else
            {
                string timeKeepingType = Pr_Employee_Salary_Base_Sec_User.GetTimeKeepingTypeByEmployee(garreriaMain, employee_id);
                DataRow row_sec_user = Pr_Employee_Salary_Base_Sec_User.Check_Sec_User(garreriaMain, timeKeepingType);
                if (row_sec_user == null)
                {
                    GARRERIAMessageBox.ShowErrorMessage(garreriaMain.ResourceManager.GetLocalizedText("no_have_permission_view_employee_salary", "Người dùng không có quyền xem thông tin lương nhân viên!"));
                    return false;
                }
                // Opened with isHr false, showInDate false, no permission list and step 0. The
                // form therefore loads straight from the database and has no per-column edit
                // limits.
                FrmPr_Employee_Salary_Base_New_EditList salaryEdit = new FrmPr_Employee_Salary_Base_New_EditList(garreriaMain, true, row_sec_user, timeKeepingType, employee_id, false, false, null, 0);
                string oldText = salaryEdit.Text;
                // The title shows "[id] - name" while the dialog is open, and the original title
                // is restored afterwards.
                salaryEdit.Text = oldText + " : " + "[" + employee_id + "]" + " - " + employee_name;
                if (salaryEdit.ShowDialog() == DialogResult.OK)
                {
                    re = true;
                }
                salaryEdit.Text = oldText;
            }
            return re;
        }

        protected override void ImportExcel()
        {
            try
            {
                // Import needs the system import right; a refusal arrives as a GARRERIAException
                // and is handled below.
                base.GARRERIAMain.SecurityManager.CheckSecurity(null, MIRORIAFunctionCollection.EXECU_IMPORT_SYSTEM, DataAction.ExecuteAction, "");
                // The import form receives the data object, its excluded field list and a title
                // ending with "_" and the timekeeping type. Errors of either exception type go to
                // the exception manager, so none reach the caller.
                FrmImportExcel excel = new FrmImportExcel(base.GARRERIAMain, base.DataObject, null, base.DataObject.ExcludedFieldList, string.Concat(new string[] { "Nhập bản nội quy lao động", "_", timeKeepingType }));
                DialogResult result = ((Form)excel).ShowDialog();
            }
            catch (GARRERIAException exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
            catch (Exception exception2)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the period combo, the two date pickers and the refresh button inside the
        /// inherited top panel, and wires cboTime.ComboChange and cmdRefresh.Click. It also sizes
        /// the inherited panels: the top panel is 63 pixels tall and the grid panel starts at that
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_New_EditList));
            this.cmdRefresh = new GARRERIAButton();
            this.dtpDayEnd = new GARRERIADateCom();
            this.dtpDayStart = new GARRERIADateCom();
            this.cboTime = new GARRERIASingleComboCom();
            base.groupGrid.BeginInit();
            base.groupGrid.SuspendLayout();
            base.groupBox.BeginInit();
            base.groupTop.BeginInit();
            base.groupTop.SuspendLayout();
            base.SuspendLayout();
            // 
            // groupGrid
            // 
            base.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            base.groupGrid.Appearance.Options.UseBackColor = true;
            base.groupGrid.Location = new System.Drawing.Point(0, 63);
            base.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            base.groupGrid.Size = new System.Drawing.Size(1024, 460);
            // 
            // groupBox
            // 
            base.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            base.groupBox.Location = new System.Drawing.Point(0, 523);
            base.groupBox.Margin = new System.Windows.Forms.Padding(4);
            base.groupBox.Size = new System.Drawing.Size(1024, 20);
            // 
            // split
            // 
            base.split.Margin = new System.Windows.Forms.Padding(4);
            base.split.Size = new System.Drawing.Size(1024, 1);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.cmdRefresh);
            this.groupTop.Controls.Add(this.dtpDayEnd);
            this.groupTop.Controls.Add(this.dtpDayStart);
            this.groupTop.Controls.Add(this.cboTime);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1024, 63);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.HelpText = "";
            this.cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("cbf4ccbdc889815e427a5822b874b9ae4.Image")));
            this.cmdRefresh.Location = new System.Drawing.Point(792, 8);
            this.cmdRefresh.Margin = new System.Windows.Forms.Padding(5);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(33, 29);
            this.cmdRefresh.TabIndex = 3;
            this.cmdRefresh.Text = "Cập nhật";
            this.cmdRefresh.ToolTip = "Thao tác cập nhật thông tin theo kỳ";
            this.cmdRefresh.Click += new System.EventHandler(this.CmdRefresh_Click);
            // 
            // dtpDayEnd
            // 
            this.dtpDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.dtpDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDayEnd.HelpText = "";
            this.dtpDayEnd.IsChanged = false;
            this.dtpDayEnd.LabelLength = 80;
            this.dtpDayEnd.LabelText = "Ngày kết thúc:";
            this.dtpDayEnd.Location = new System.Drawing.Point(407, 33);
            this.dtpDayEnd.Margin = new System.Windows.Forms.Padding(5);
            this.dtpDayEnd.Name = "dtpDayEnd";
            this.dtpDayEnd.Size = new System.Drawing.Size(305, 25);
            this.dtpDayEnd.TabIndex = 2;
            this.dtpDayEnd.Text = "Ngày kết thúc:";
            // 
            // dtpDayStart
            // 
            this.dtpDayStart.BackColor = System.Drawing.Color.Transparent;
            this.dtpDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDayStart.HelpText = "";
            this.dtpDayStart.IsChanged = false;
            this.dtpDayStart.LabelLength = 80;
            this.dtpDayStart.LabelText = "Ngày bắt đầu:";
            this.dtpDayStart.Location = new System.Drawing.Point(82, 33);
            this.dtpDayStart.Margin = new System.Windows.Forms.Padding(5);
            this.dtpDayStart.Name = "dtpDayStart";
            this.dtpDayStart.Size = new System.Drawing.Size(305, 25);
            this.dtpDayStart.TabIndex = 1;
            this.dtpDayStart.Text = "Ngày bắt đầu:";
            // 
            // cboTime
            // 
            this.cboTime.BackColor = System.Drawing.Color.Transparent;
            this.cboTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTime.HelpText = "";
            this.cboTime.LabelLength = 80;
            this.cboTime.LabelText = "Kỳ báo cáo:";
            this.cboTime.Location = new System.Drawing.Point(83, 4);
            this.cboTime.Margin = new System.Windows.Forms.Padding(5);
            this.cboTime.Name = "cboTime";
            this.cboTime.Size = new System.Drawing.Size(344, 25);
            this.cboTime.TabIndex = 0;
            this.cboTime.Text = "Kỳ báo cáo:";
            this.cboTime.ComboChange += new ComboChangedEventHandler(this.CboTime_ComboChange);
            // 
            // FrmPr_Employee_Salary_Base_New_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 544);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmPr_Employee_Salary_Base_New_EditList";
            this.Text = "FrmPr_Employee_Salary_Base_New_EditList";
            base.groupGrid.EndInit();
            base.groupGrid.ResumeLayout(false);
            base.groupBox.EndInit();
            base.groupTop.EndInit();
            base.groupTop.ResumeLayout(false);
            base.ResumeLayout(false);

        }
    }
}
