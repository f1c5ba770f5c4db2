/*
 * A payroll form that lists employees' actual working days for one pay period and one salary type
 * in an editable grid, backed by a Pr_Actual_WorkingDays data object. The full constructor runs in
 * a fixed order: it resolves the period dates, fills the period combo, picks the salary type,
 * loads data, builds the grid and then formats it in SetControls. The current salary type lives in
 * _salary_type_id and the period bounds in reportOptionTwo and reportPeriodDate. Both are pushed
 * into the data object only when LoadData runs again, which the Refresh button and a salary type
 * change trigger. When the form closes, the data object's table is exposed through TBLWORKING_DAYS
 * and DialogResult is set to OK.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareUI.HRM;

#endregion

namespace GARRERIA.HRMUI.PR
{
    public class FrmPr_Actual_WorkingDays : FrmDataEditList
    {
        /// <summary>
        /// Typed view of DataObject, created on the first LoadData call and reused afterwards; it
        /// is null before that, so any handler that dereferences it needs LoadData to have run.
        /// </summary>
        private Pr_Actual_WorkingDays _pr_actual_workingdays;
        public string Salary_Type_ID;
        private decimal _day_works;
        private DataTable _tblworking_days;
        private IContainer components;
        private GARRERIAComboCom OrganizationCombo;
        private GARRERIAButton btnRefresh;
        private GARRERIASingleComboCom cboPeriod;
        private GARRERIAButton btnLoadData;
        private GARRERIAButton btnCopyData;
        /// <summary>
        /// Period start date; the constructor and cboPeriod_ComboChange overwrite it through
        /// GetPeriodDate's out parameter.
        /// </summary>
        private DateTime reportOptionTwo = Convert.ToDateTime(DateTime.Today);
        /// <summary>
        /// Period end date, kept in step with reportOptionTwo by the same GetPeriodDate calls.
        /// </summary>
        private DateTime reportPeriodDate = Convert.ToDateTime(DateTime.Today);
        /// <summary>
        /// Current salary type id, taken from the constructor argument, the SALARYTYPEID system
        /// variable or the value chosen in OrganizationCombo.
        /// </summary>
        private string _salary_type_id = string.Empty;
        /// <summary>
        /// Pipe-separated list read from the data object after every load; GridTextBoxLookup
        /// compares only its even-indexed entries with the focused row's organization.
        /// </summary>
        private string _list_organization = string.Empty;
        private string _TimeKeepingType = string.Empty;

        /// <summary>
        /// Builds the controls only; no data object, grid columns or combos are set up, so the data
        /// handlers cannot be used on an instance made this way.
        /// </summary>
        public FrmPr_Actual_WorkingDays()
        {
            InitializeComponent();
        }

        public FrmPr_Actual_WorkingDays(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string typedata, string Salary_Type_Id = "") : base(ftsmain, false)
        {
            reportOptionTwo = day_start;
            reportPeriodDate = day_end;
            TimeKeepingType = typedata;
            // The raw dates assigned just above are passed in, and both fields are then replaced
            // through the out parameters with the dates GetPeriodDate resolves.
            Period_Payroll.GetPeriodDate(GARRERIAMain, day_start, day_end, out reportOptionTwo, out reportPeriodDate);
            InitializeComponent();
            LoadCombo(reportOptionTwo, reportPeriodDate);
            // An empty argument, which is the default, falls back to the SALARYTYPEID system
            // variable.
            if (Salary_Type_Id != string.Empty) _salary_type_id = Salary_Type_Id;
            else _salary_type_id = GARRERIAMain.SystemVars[SystemVars.SALARYTYPEID].ToString();

            // On this first call the data object is built from the dates alone; _salary_type_id
            // and TimeKeepingType only reach it on later LoadData calls.
            LoadData();
            // Must follow LoadData because it reads DataObject's DataSet and table, and must
            // precede SetControls, which looks up the DAY_WORKS grid column.
            InitGrid();
            ShowTextFooter = true;

            ConfigGrid();
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// SetControls compares _salary_type_id with this value to decide whether the salary type
        /// combo is locked.
        /// </summary>
        public static string DefaultSalaryTypeId = "128";

        public string TimeKeepingType
        {
            get { return _TimeKeepingType; }
            set { _TimeKeepingType = value; }
        }

        public decimal DAY_WORKS
        {
            get { return _day_works; }
            set { _day_works = value; }
        }

        public DataTable TBLWORKING_DAYS
        {
            get { return _tblworking_days; }
            set { _tblworking_days = value; }
        }

        /// <summary>
        ///     override LoadData
        /// </summary>
        public override void LoadData()
        {
            // The first call creates the data object; each later call copies the current dates,
            // salary type and timekeeping type into it before reloading, so they must be set
            // before LoadData runs.
            if (_pr_actual_workingdays == null)
            {
                DataObject = new Pr_Actual_WorkingDays(GARRERIAMain, reportOptionTwo, reportPeriodDate);
                _pr_actual_workingdays = (Pr_Actual_WorkingDays)DataObject;
                _list_organization = _pr_actual_workingdays.List_Organization;
            }
            else
            {
                _pr_actual_workingdays.DayStart = reportOptionTwo;
                _pr_actual_workingdays.DayEnd = reportPeriodDate;
                _pr_actual_workingdays.Salary_Type_ID = _salary_type_id;
                _pr_actual_workingdays.TimeKeepingType = TimeKeepingType;
                _pr_actual_workingdays.LoadData();
                _list_organization = _pr_actual_workingdays.List_Organization;
            }
        }

        private void InitGrid()
        {
            // The grid is built from the data object's table, and each following call configures
            // one column by its field info before BindData binds the rows.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Hr_Com_Position.DECISION_NO), 10);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Com_Position.EMPLOYEE_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Com_Position.FULL_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Com_Organization.ORGANIZATION_ID), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Com_Position.ORGANIZATION_ID), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Com_Job_Title.JOB_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Com_Position.FAM_NAME), true, false);
            // Shows NAME from the PR_SALARY_TYPE table in the same DataSet while the cell stores
            // SALARY_TYPE_ID.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Actual_WorkingDays.SALARY_TYPE_ID), DataObject.DataSet.Tables["PR_SALARY_TYPE"], "NAME", "SALARY_TYPE_ID", ComboComType.NameOnly, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DAY_WORKS"), -1);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Actual_WorkingDays.CONTRACT_ID), -1);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Actual_WorkingDays.EFFECTIVE_DATE), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Actual_WorkingDays.EXPIRE_DATE), "", "");
            grid.BindData();
        }

        /// <summary>
        ///     override NewRecord of class
        /// </summary>
        public override void NewRecord()
        {
            // A null combo value does nothing; an empty value shows an error. Only a non-empty
            // value is stored in the data object before the base class adds the record.
            if (OrganizationCombo.ComboBox.EditValue != null)
            {
                _salary_type_id = OrganizationCombo.ComboBox.EditValue.ToString();
                if (_salary_type_id.Length > 0)
                {
                    _pr_actual_workingdays.Salary_Type_ID = _salary_type_id;
                    base.NewRecord();
                }
                else GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SystemTables.MS_ERROR, ErrSalaryTypeReference.Empty));
            }
        }

        #region override close form, close tab active and update status

        /// <summary>
        ///     override CloseForm.
        /// </summary>
        public override void CloseForm()
        {
            Close();
        }

        #endregion

        /// <summary>
        ///     Interface SetControls
        /// </summary>
        public override void SetControls()
        {
            // Binds the combo to organization data; the value picked in it is later read back as
            // the salary type id.
            OrganizationCombo.Set(GARRERIAMain, Hr_Employee_Infor.ORGANIZATION_ID, DataObject.DataSet, Com_Organization.NAME, Com_Organization.ORGANIZATION_ID, ComboComType.NameOnly, true);
            // For the default salary type the combo is set to it and made read-only. Otherwise, if
            // the system salary type is non-empty, the combo shows the current id and stays
            // editable. If neither holds, DAY_WORKS keeps the grid's own formatting.
            if (_salary_type_id == DefaultSalaryTypeId)
            {
                OrganizationCombo.ComboBox.EditValue = DefaultSalaryTypeId;
                OrganizationCombo.ComboBox.Properties.ReadOnly = true;
                short decimalPlaces = (short)0;
                // The decimal places set the display, edit and mask formats of DAY_WORKS; for
                // example 2 gives "N2", so 21.5 shows as 21.50.
                decimalPlaces = _pr_actual_workingdays.GetDecimalPlaceBySalaryType(_salary_type_id);
                // The cast throws if the DAY_WORKS column's editor is not a
                // RepositoryItemTextEdit.
                RepositoryItemTextEdit dayWorkNCCTK = (RepositoryItemTextEdit)grid.ViewGrid.Columns["DAY_WORKS"].ColumnEdit;
                dayWorkNCCTK.DisplayFormat.FormatString = "N" + decimalPlaces;
                dayWorkNCCTK.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                dayWorkNCCTK.EditFormat.FormatString = "N" + decimalPlaces;
                dayWorkNCCTK.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                dayWorkNCCTK.Mask.EditMask = "N" + decimalPlaces;
                dayWorkNCCTK.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                dayWorkNCCTK.EndInit();
            }
            else if (GARRERIAMain.SystemVars[SystemVars.SALARYTYPEID].ToString().Length > 0)
            {
                OrganizationCombo.ComboBox.EditValue = _salary_type_id;
                OrganizationCombo.ComboBox.Properties.ReadOnly = false;
                short decimalPlace = 0;
                decimalPlace = _pr_actual_workingdays.GetDecimalPlaceBySalaryType(_salary_type_id);
                RepositoryItemTextEdit dayWork = (RepositoryItemTextEdit)grid.ViewGrid.Columns["DAY_WORKS"].ColumnEdit;
                dayWork.DisplayFormat.FormatString = "N" + decimalPlace;
                dayWork.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                dayWork.EditFormat.FormatString = "N" + decimalPlace;
                dayWork.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                dayWork.Mask.EditMask = "N" + decimalPlace;
                dayWork.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                dayWork.EndInit();
            }
        }

        /// <summary>
        ///     Interface GridTextBoxLookup
        /// </summary>
        /// <param name="sendgrid"></param>
        /// <param name="textbox"></param>
        /// <param name="nrow"></param>
        /// <param name="ncol"></param>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Upper-cased so that only the EMPLOYEE_ID and JOB_ID columns open a lookup; other
                // columns do nothing.
                var fieldname = ncol.FieldName.ToUpper();
                if (fieldname == Hr_Com_Position.EMPLOYEE_ID)
                {
                    if (GARRERIAMain.IsMultiOrganization)
                    {
                        // ToString on a null cell value throws, and the catch block below reports
                        // that exception.
                        var strOrgNodeDataInfo = grid.ViewGrid.GetFocusedRowCellValue(Hr_Employee_Infor.ORGANIZATION_ID).ToString();
                        var strOrgId = grid.ViewGrid.GetFocusedRowCellValue(Hr_Com_Position.ORGANIZATION_ID).ToString();
                        var listOrgNoded = _list_organization;
                        // Stepping by 2 over the split list compares only every other entry; for
                        // example "A|x|B|y" is checked against A and then B.
                        var listOrg = listOrgNoded.Split('|');
                        var lastIndex = 0;
                        for (var indexofarray = 0; indexofarray < listOrg.Length; indexofarray += 2)
                        {
                            if (listOrg[indexofarray] == strOrgNodeDataInfo)
                            {
                                // On a match the organization tree lookup opens and the loop
                                // stops.
                                var isSuccessful = ProcessLookupColumnTree(sendgrid, textbox, Com_Organization.COM_ORGANIZATION, "", nrow, ncol, new[]
                                {
                                    Com_Organization.NAME,
                                    Com_Organization.ORGANIZATION_ID
                                }, new[]
                                {
                                    Com_Organization.NAME,
                                    Com_Organization.ORGANIZATION_ID
                                });
                                break;
                            }

                            // Remembers the last index checked that did not match.
                            lastIndex = indexofarray;
                        }

                        // With four entries and no match, lastIndex ends at 2, which equals Length
                        // - 2, so the organization id is shown in an info message.
                        if (lastIndex == listOrg.Length - 2) GARRERIAMessageBox.ShowInfoMessage(string.Concat(GARRERIAMain.MsgManager.Localize(WarehouseMessage.STR_ORG), " ", strOrgId));
                    }
                    else
                    {
                        var isSuccessful = ProcessLookupColumnTree(sendgrid, textbox, Com_Organization.COM_ORGANIZATION, "", nrow, ncol, new[]
                        {
                            Com_Organization.NAME,
                            Com_Organization.ORGANIZATION_ID
                        }, new[]
                        {
                            Com_Organization.NAME,
                            Com_Organization.ORGANIZATION_ID
                        });
                    }
                }
                else if (fieldname == Hr_Com_Position.JOB_ID)
                {
                    // The position lookup depends on the employee in the focused row; the list
                    // returned for that employee filters the positions.
                    var employee_ID = grid.ViewGrid.GetFocusedRowCellValue(Hr_Com_Position.EMPLOYEE_ID).ToString();
                    var employeeId_Change = Hr_Employee_Infor.GetList_Employee_ID(GARRERIAMain, employee_ID);
                    // For the TK and NHANSU tenants with a non-empty employee list, positions come
                    // from a dedicated query. Otherwise the existing COM_POSITION table is
                    // filtered by EMPLOYEE_ID.
                    if ((TenantCode.TK == GARRERIAMain.Customer || TenantCode.NHANSU == GARRERIAMain.Customer) && !string.IsNullOrEmpty(employeeId_Change))
                    {
                        // The employee list is appended into the SQL text, while the period bounds
                        // go in as command parameters.
                        string sql = PR.ACTUAL_WORKINGDAYS_GETCODEPOSITION_SQL + employeeId_Change + Pr_Com_Position.IS_END_TYPE;
                        var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Infor.EFFECTIVE_DATE, DbType.String, reportOptionTwo);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Com_Position.EXPIRED_DATE, DbType.String, reportPeriodDate);
                        // Clearing first keeps positions from an earlier lookup out of this one;
                        // the check avoids indexing a table that does not exist yet.
                        if (DataObject.DataSet.Tables.IndexOf(Hr_Job_History.COM_POSITION) >= 0) DataObject.DataSet.Tables[Hr_Job_History.COM_POSITION].Clear();
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataObject.DataSet, Hr_Job_History.COM_POSITION);
                        // An empty filter is passed because the query has already limited the
                        // rows.
                        ProcessLookupColumn(sendgrid, textbox, Hr_Job_History.COM_POSITION, string.Empty, nrow, ncol, null, GARRERIALookUpEdit.SEARCH);
                    }
                    else ProcessLookupColumn(sendgrid, textbox, Hr_Job_History.COM_POSITION, string.Format("EMPLOYEE_ID= '{0}'", employeeId_Change), nrow, ncol, null, GARRERIALookUpEdit.SEARCH);
                    // Runs after either lookup branch, passing the edited row to the data object.
                    _pr_actual_workingdays.Employee_ID_Change(sendgrid.ViewGrid.GetDataRow(nrow));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are routed to the exception manager instead of propagating out of the
                // grid event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        ///     Get Grid type for show detail form and list form
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // The list form type is chosen by table name through GetTypeDic.
            return GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        ///     Get Type TreeDropdown
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // The edit-detail form type is resolved the same way as in GetFrmDicList.
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        private void LoadCombo(DateTime day_start, DateTime day_end)
        {
            // The first item is selected by default, then replaced by the first item whose end
            // month equals day_end's month. The year is not compared, so a day_end in March
            // matches the first item ending in any March.
            var listcombo = ReportPeriod.LoadReportPeriodByMonth_PR(GARRERIAMain, true);
            cboPeriod.Set(listcombo);
            cboPeriod.ComboBox.SelectedIndex = 0;
            for (var i = 0; i < cboPeriod.ComboBox.Properties.Items.Count; i++)
            {
                var item = (ReportPeriod)cboPeriod.ComboBox.Properties.Items[i];
                if (item.DayEnd.Month == day_end.Month)
                {
                    cboPeriod.ComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                // Only the date fields change here; the grid reloads when Refresh or a salary type
                // change calls LoadData. Only GARRERIAException is caught.
                var period = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                Period_Payroll.GetPeriodDate(GARRERIAMain, period.DayStart, period.DayEnd, out reportOptionTwo, out reportPeriodDate);
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        ///     Button Refresh on_click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The combo value becomes the salary type, which LoadData then copies into the data
            // object before reloading; a null value does nothing.
            if (OrganizationCombo.ComboBox.EditValue != null)
            {
                _salary_type_id = OrganizationCombo.ComboBox.EditValue.ToString();
                if (_salary_type_id.Length > 0)
                {
                    LoadData();
                }
                else GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SystemTables.MS_ERROR, ErrSalaryTypeReference.Empty));
            }
        }

        /// <summary>
        ///     Load data work day
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrganizationCombo_ComboChange(object sender, EventArgs e)
        {
            if (OrganizationCombo.ComboBox.EditValue != null)
            {
                _salary_type_id = OrganizationCombo.ComboBox.EditValue.ToString();
                if (_salary_type_id.Length > 0)
                {
                    // Set here as well as in LoadData, so the data object has the new id even
                    // before the reload.
                    _pr_actual_workingdays.Salary_Type_ID = _salary_type_id;
                    LoadData();
                }
                else GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SystemTables.MS_ERROR, ErrSalaryTypeReference.Empty));
            }
        }

        private void btnLoadDataIsPriority_Click(object sender, EventArgs e)
        {
            try
            {
                // The priority load runs only when the PR_WORKING_DATE_USE_BY_PERIOD system
                // variable is true; otherwise a localized configuration warning is shown.
                var blUsePeriod = Convert.ToBoolean(GARRERIAMain.SystemVars[SystemVars.PR_WORKING_DATE_USE_BY_PERIOD]);
                if (blUsePeriod)
                {
                    _pr_actual_workingdays.GetEmployeeIsPriority(blUsePeriod);
                    GARRERIAMessageBox.ShowInfoMessage("Đã load dữ liệu mức ưu tiên tuân thủ quy định");
                }
                else GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(SystemTables.MS_ERROR, ErrMessScanException.WarningConfigParamSystem));
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        ///     Button copy data from last month
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopyData_Click(object sender, EventArgs e)
        {
            // The period dialog is preset to the month before the current period's start; for
            // example, a January start gives 12, because AddMonths(-1) moves into the previous
            // year.
            var frm = new FrmHr_GetPeriod(GARRERIAMain, true, "", reportOptionTwo.AddMonths(-1).Month, false);
            // Without braces the else belongs to the inner if, so cancelling the dialog does
            // nothing and only a failed CopyData shows the error.
            if (frm.ShowDialog() == DialogResult.OK)
                if (_pr_actual_workingdays.CopyData(frm.Period.DayStart, frm.Period.DayEnd)) GARRERIAMessageBox.ShowInfoMessage(ConstFrm.msgCopySucessful);
                else
                {
                    // The error message joins the localized copy-error text, the source month
                    // number and the localized no-such-month text, with spaces between them.
                    var strErr = new[]
                    {
                        GARRERIAMain.ResourceManager.GetLocalizedText(SystemTables.MS_WARNING, ConstFrm.msgCopyError),
                        " ",
                        frm.Period.DayStart.Month.ToString(),
                        " ",
                        GARRERIAMain.ResourceManager.GetLocalizedText(SystemTables.MS_WARNING, ConstFrm.msgCopyNoExitMonth)
                    };
                    GARRERIAMessageBox.ShowErrorMessage(string.Concat(strErr));
                }
        }

        /// <summary>
        ///     FormClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPr_Actual_WorkingDays_FormClosed(object sender, FormClosedEventArgs e)
        {
            var blDelete = Convert.ToBoolean(GARRERIAMain.SystemVars["GET_DAY_WORKS_IF_NULL"].ToString());
            // The caller reads the working-days table through TBLWORKING_DAYS after the form
            // closes; DialogResult is set to OK however the form was closed.
            TBLWORKING_DAYS = _pr_actual_workingdays.DataTable;
            DialogResult = DialogResult.OK;
        }

        #region Methods

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only when disposing is true; the base class is
            // disposed in both cases.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Actual_WorkingDays));
            OrganizationCombo = new GARRERIAComboCom();
            btnRefresh = new GARRERIAButton();
            cboPeriod = new GARRERIASingleComboCom();
            btnLoadData = new GARRERIAButton();
            btnCopyData = new GARRERIAButton();
            ((ISupportInitialize)groupGrid).BeginInit();
            groupGrid.SuspendLayout();
            ((ISupportInitialize)groupBox).BeginInit();
            ((ISupportInitialize)groupTop).BeginInit();
            groupTop.SuspendLayout();
            SuspendLayout();
            // 
            // groupGrid
            // 
            groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupGrid.Appearance.Options.UseBackColor = true;
            groupGrid.Location = new System.Drawing.Point(0, 64);
            groupGrid.Size = new System.Drawing.Size(908, 428);
            // 
            // groupBox
            // 
            groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupBox.Location = new System.Drawing.Point(0, 56);
            groupBox.Size = new System.Drawing.Size(912, 440);
            split.Size = new System.Drawing.Size(912, 525);
            // 
            // groupTop
            // 
            groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            groupTop.Appearance.Options.UseBackColor = true;
            groupTop.Controls.Add(btnCopyData);
            groupTop.Controls.Add(btnLoadData);
            groupTop.Controls.Add(btnRefresh);
            groupTop.Controls.Add(cboPeriod);
            groupTop.Controls.Add(OrganizationCombo);
            groupTop.Size = new System.Drawing.Size(908, 60);
            // 
            // OrganizationCombo
            // 
            OrganizationCombo.BackColor = System.Drawing.Color.Transparent;
            OrganizationCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            OrganizationCombo.HelpText = "";
            OrganizationCombo.IsChanged = false;
            OrganizationCombo.LabelLength = 100;
            OrganizationCombo.LabelText = "Organization";
            OrganizationCombo.Location = new System.Drawing.Point(4, 4);
            OrganizationCombo.Name = "cboOrganization";
            OrganizationCombo.Size = new System.Drawing.Size(230, 24);
            OrganizationCombo.TabIndex = 0;
            OrganizationCombo.Text = "Organization";
            OrganizationCombo.ComboChange += OrganizationCombo_ComboChange;
            // 
            // btnRefresh
            // 
            btnRefresh.HelpText = "";
            btnRefresh.Image = (System.Drawing.Image)resources.GetObject("btnRefresh.Image");
            btnRefresh.Location = new System.Drawing.Point(13, 32);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(92, 22);
            btnRefresh.TabIndex = 2;
            btnRefresh.Text = "Refresh";
            btnRefresh.Click += btnRefresh_Click;
            // 
            // cboPeriod
            // 
            cboPeriod.BackColor = System.Drawing.Color.Transparent;
            cboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            cboPeriod.HelpText = "";
            cboPeriod.LabelLength = 100;
            cboPeriod.LabelText = "Period";
            cboPeriod.Location = new System.Drawing.Point(4, 30);
            cboPeriod.Name = "cboPeriod";
            cboPeriod.Size = new System.Drawing.Size(230, 24);
            cboPeriod.TabIndex = 1;
            cboPeriod.Text = "Period";
            cboPeriod.ComboChange += new ComboChangedEventHandler(cboPeriod_ComboChange);
            // 
            // btnLoadData
            // 
            btnLoadData.HelpText = "";
            btnLoadData.Image = (System.Drawing.Image)resources.GetObject("btnLoadData.Image");
            btnLoadData.Location = new System.Drawing.Point(113, 32);
            btnLoadData.Name = "btnLoadData";
            btnLoadData.Size = new System.Drawing.Size(92, 22);
            btnLoadData.TabIndex = 3;
            btnLoadData.Tag = "";
            btnLoadData.Text = "LoadData";
            btnLoadData.Click += new System.EventHandler(btnLoadDataIsPriority_Click);
            // 
            // btnCopyData
            // 
            btnCopyData.HelpText = "";
            btnCopyData.Image = (System.Drawing.Image)resources.GetObject("btnCopyData.Image");
            btnCopyData.Location = new System.Drawing.Point(212, 32);
            btnCopyData.Name = "btnCopyData";
            btnCopyData.Size = new System.Drawing.Size(92, 22);
            btnCopyData.TabIndex = 4;
            btnCopyData.Tag = "";
            btnCopyData.Text = "CopyData";
            btnCopyData.ToolTip = "Click to get data from last month";
            btnCopyData.Click += btnCopyData_Click;
            // 
            // FrmPr_Actual_WorkingDays
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(914, 525);
            Name = "FrmPr_Actual_WorkingDays";
            Text = "FrmPr_Actual_WorkingDays";
            FormClosed += FrmPr_Actual_WorkingDays_FormClosed;
            ((ISupportInitialize)groupGrid).EndInit();
            groupGrid.ResumeLayout(false);
            ((ISupportInitialize)groupBox).EndInit();
            ((ISupportInitialize)groupTop).EndInit();
            groupTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
