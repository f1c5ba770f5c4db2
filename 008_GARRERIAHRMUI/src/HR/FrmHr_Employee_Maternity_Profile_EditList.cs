/*
 * A Windows Forms screen lists employees' maternity profiles for a date window and turns the rows
 * a user ticks into leave records. The window comes from a report-period combo or two date
 * pickers, and the search button reloads the profile data object with those dates. The update
 * button copies the ticked rows, loads the linked priority and leave records by ID, and lets four
 * helpers write each enabled regime into them. Each employee is saved in its own transaction, and
 * a failure resets that row's updated flags and writes the error to its status column. The profile
 * table is then saved and the grid reloaded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using DevExpress.XtraEditors;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraBars;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.HRMBusiness.JobOfferManagement;


namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Edit-list form over Hr_Employee_Maternity_Profile; the grid rows are the profile data
    /// object's DataTable, and the update button writes back into those same rows.
    /// </summary>
    public class FrmHr_Employee_Maternity_Profile_EditList : FrmDataEditList
    {
        #region Private variables

        /// <summary>
        /// Typed view of DataObject: LoadData creates it once and assigns the same instance to
        /// both, and every later load and update goes through this reference.
        /// </summary>
        private Hr_Employee_Maternity_Profile _Hr_Employee_Maternity_Profile = null;
        private IContainer components = null;
        private GARRERIAButton btnSearch;
        private GARRERIADateCom dtEnd;
        private GARRERIADateCom dtStart;
        private GARRERIASingleComboCom comboPeriod;
        private DateTime reportOptionTwo = DateTime.Today;
        private DateTime reportPeriodDate = DateTime.Today;

        #endregion

        #region Constructor

        /// <summary>
        /// Parameterless constructor; it only builds the controls and does not load any data.
        /// </summary>
        public FrmHr_Employee_Maternity_Profile_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runtime constructor: both pickers are seeded with today before the period combo is
        /// filled, then the grid is configured, the profile object is created and the saved layout
        /// is applied.
        /// </summary>
        public FrmHr_Employee_Maternity_Profile_EditList(GARRERIAMain ftsmain)
            : base(ftsmain)
        {
            InitializeComponent();
            // Both fields start at DateTime.Today, so the first window is a single day until a
            // period or dates are chosen.
            dtEnd.DateTime.EditValue = reportPeriodDate;
            dtStart.DateTime.EditValue = reportOptionTwo;
            // The two date arguments are passed here, but the combo is filled from
            // ReportPeriod.LoadReportPeriod.
            LoadReportPeriod(reportOptionTwo, reportPeriodDate);
            ConfigGrid();
            SetControls();
            LoadData();
            LoadLayout();
        }

        #endregion

        #region Merthods

        /// <summary>
        /// Two-stage load: the first call only creates the data object, and every later call fills
        /// the SQL parameters once and then reloads with the current picker dates.
        /// </summary>
        public override void LoadData()
        {
            // First call, made from the constructor; the object is built with the main form and
            // true and is not explicitly loaded here.
            if (_Hr_Employee_Maternity_Profile == null)
            {
                DataObject = new Hr_Employee_Maternity_Profile(GARRERIAMain, true);
                _Hr_Employee_Maternity_Profile = (Hr_Employee_Maternity_Profile)DataObject;
            }
            else
            {
                // An empty FormName marks an object whose parameters were never filled, so the
                // hashtable is created only once. Later calls keep the dates stored then, and
                // LoadDataNoneAsync overwrites them on search.
                if (((ObjectBase)_Hr_Employee_Maternity_Profile).FormName == string.Empty)
                {
                    ((ObjectBase)_Hr_Employee_Maternity_Profile).FormName = Name;
                    ((ObjectBase)_Hr_Employee_Maternity_Profile).ParaSQL = new System.Collections.Hashtable();
                    ((ObjectBase)_Hr_Employee_Maternity_Profile).ParaSQL.Add("@start_day", "'" + reportOptionTwo.ToString("dd/MM/yyyy") + "'");
                    ((ObjectBase)_Hr_Employee_Maternity_Profile).ParaSQL.Add("@end_day", "'" + reportPeriodDate.ToString("dd/MM/yyyy") + "'");
                }
                // The typed Start_day/End_day come from the pickers, not from the two fields that
                // feed ParaSQL, so both sources are set before LoadData.
                _Hr_Employee_Maternity_Profile.Start_day = Convert.ToDateTime(dtStart.DateTime.EditValue);
                _Hr_Employee_Maternity_Profile.End_day = Convert.ToDateTime(dtEnd.DateTime.EditValue);
                ((ObjectBase)_Hr_Employee_Maternity_Profile).LoadData();
            }
        }

        /// <summary>
        /// Builds the grid from the profile object's DataSet and table, declares each column's
        /// editor in display order, and binds last so the column setup is in place first.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            //
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_MATERNITY_PROFILE));
            // Lookup text column; typing in it goes through GridTextBoxLookup.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.PERSONNEL_CODE));

            // mon thai
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.FULL_NAME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.BIRTHDAY), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.SEX_NAME), false);
            //
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_MATERINITY));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.MATERNITY_ID));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.MATERNITY_STARTDAY));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.MATERNITY_ENDDAY));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CREATED_DATE));

            // Pregnance
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_PREGNANCY));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.REGIME_ID));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.REGIME_STARTDAY));

            // Suckle
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUCKLE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.SUCKLE_ID));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHILD_BIRTHDAY));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.SUCKLE_STARTDAY));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.SUCKLE_ENDDAY));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_REGIME_SUCKLE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.REGIME_SUCKLE_STARTDAY));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ENDDAY));

            // The four updated flags are set to 1 by a helper that succeeds and reset to 0 when
            // the employee's transaction fails.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.UPDATED_SUCKLE));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.UPDATED_MATERNITY));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.UPDATED_PREGNANCY));
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.UPDATED_REGIME_SUCKLE));

            // Tro cap
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUPPORT_ALLOWANCE));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUPPORT_ALLOWANCE_SOCIAL_INSURANCE));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUPPORT_ALLOWANCE_ABORTION));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUPPORT_ALLOWANCE_LACK_MILK));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUPPORT_ALLOWANCE_BIRTH));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUPPORT_ALLOWANCE_REARING));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.CHOICE_SUPPORT_ALLOWANCE_MATERNITY));

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.APPROVE_INTEREST_MONTH));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.APPROVE_INTEREST_FROM_SOCIAL_INSURANCE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.APPROVE_INTEREST_FROM_COMPANY));

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.ABORTION_INTEREST_FROM_SOCIAL_INSURANCE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.ABORTION_INTEREST_FROM_COMPANY));

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.LACK_MILK_INTEREST_FROM_SOCIAL_INSURANCE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.LACK_MILK_INTEREST_FROM_COMPANY));

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.BIRTH_INTEREST_FROM_SOCIAL_INSURANCE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.BIRTH_INTEREST_FROM_COMPANY));

            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.REARING_INTEREST_FROM_SOCIAL_INSURANCE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.REARING_INTEREST_FROM_COMPANY));

            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.MATERNITY_INTEREST_FROM));
            grid.SetDateColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.MATERNITY_INTEREST_TO));
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.INTEREST_MERIT_SOCIAL_INSURANCE));

            // STATUS receives the error message of a failed update, prefixed with a name or with
            // Escape, using '|' as separator.
            grid.SetTextColumn(DataObject.GetFieldInfo(Hr_Employee_Maternity_Profile.STATUS));

            // BindData runs after all columns are declared, so every column setting is in place
            // before the rows are shown.
            grid.BindData();
        }

        /// <summary>
        /// Lookup for typed grid cells, handled only for the personnel code column; other columns
        /// do nothing here.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // The field name is upper-cased before comparing, so this matches only if the
                // constant is upper-case. The lookup searches Hr_Employee and copies FULL_NAME
                // into the row.
                if (ncol.FieldName.ToUpper() == Hr_Employee_Maternity_Profile.PERSONNEL_CODE)
                    ProcessLookupColumn(sendgrid, textbox,
                    "Hr_Employee", "", nrow, ncol,
                    new string[] { Hr_Employee.FULL_NAME },
                    new string[] { Hr_Employee.FULL_NAME });

            }
            catch (Exception ex)
            {
                // Lookup errors are passed to the exception manager and the grid edit continues.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Makes the regime ID columns and updated-flag columns read-only, matched by column Name.
        /// It also turns off the group panel and odd/even row shading and enables multi-row
        /// selection.
        /// </summary>
        protected override void ConfigGridOther()
        {
            // Inverted test: any column not among the eight listed names is skipped, so only those
            // eight get AllowEdit = false.
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in grid.ViewGrid.Columns)
            {
                //cot ma va cot da cap nhat
                if (col.Name != Hr_Employee_Maternity_Profile.UPDATED_SUCKLE
                    && col.Name != Hr_Employee_Maternity_Profile.MATERNITY_ID
                    && col.Name != Hr_Employee_Maternity_Profile.UPDATED_MATERNITY
                    && col.Name != Hr_Employee_Maternity_Profile.REGIME_ID
                    && col.Name != Hr_Employee_Maternity_Profile.UPDATED_PREGNANCY
                    && col.Name != Hr_Employee_Maternity_Profile.SUCKLE_ID
                    && col.Name != Hr_Employee_Maternity_Profile.UPDATED_REGIME_SUCKLE
                    && col.Name != Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID
                    )
                    continue;

                col.OptionsColumn.AllowEdit = false;
            }
            // Group panel hidden, but AutoExpandAllGroups keeps any groups that are added
            // expanded.
            grid.ViewGrid.OptionsView.ShowGroupPanel = false;
            grid.ViewGrid.OptionsSelection.MultiSelect = true;
            grid.ViewGrid.OptionsView.EnableAppearanceEvenRow = false;
            grid.ViewGrid.OptionsView.EnableAppearanceOddRow = false;
            grid.ViewGrid.OptionsBehavior.AutoExpandAllGroups = true;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Resolves the list-form type for a lookup table through the shared UI lookup.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Resolves the edit-detail form type through the HRM lookup rather than the shared one
        /// used by GetFrmDicList.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Fills the period combo and preselects the second entry (index 1), so the list needs at
        /// least two periods.
        /// </summary>
        private void LoadReportPeriod(DateTime dstart, DateTime dend)
        {
            System.Collections.ArrayList listPs = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            comboPeriod.Set(listPs);
            comboPeriod.ComboBox.SelectedIndex = 1;
        }

        /// <summary>
        /// When a period is picked, both fields and both pickers take its DayStart and DayEnd; no
        /// reload happens until the search button is pressed.
        /// </summary>
        private void comboPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            // Only GARRERIAException is caught here; any other exception type leaves the handler.
            try
            {
                ReportPeriod r = ((ReportPeriod)comboPeriod.ComboBox.SelectedItem);
                reportOptionTwo = r.DayStart;
                reportPeriodDate = r.DayEnd;
                dtEnd.DateTime.EditValue = reportPeriodDate;
                dtStart.DateTime.EditValue = reportOptionTwo;
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Search: the pickers take precedence over the period combo, since a hand-edited date
        /// overwrites the period's dates before reloading.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            reportOptionTwo = Convert.ToDateTime(dtStart.DateTime.EditValue);
            reportPeriodDate = Convert.ToDateTime(dtEnd.DateTime.EditValue);
            LoadDataNoneAsync();
        }

        /// <summary>
        /// Synchronous reload for the search button. Unlike LoadData, it never creates the object
        /// or the parameter table, so it depends on LoadData having run first.
        /// </summary>
        private void LoadDataNoneAsync()
        {
            try
            {
                // ParaSQL exists only after LoadData's first-fill branch has run; when it does,
                // the quoted dd/MM/yyyy strings replace the stored ones.
                if (((ObjectBase)_Hr_Employee_Maternity_Profile).ParaSQL != null)
                {
                    ((ObjectBase)_Hr_Employee_Maternity_Profile).ParaSQL["@start_day"] = "'" + reportOptionTwo.ToString("dd/MM/yyyy") + "'";
                    ((ObjectBase)_Hr_Employee_Maternity_Profile).ParaSQL["@end_day"] = "'" + reportPeriodDate.ToString("dd/MM/yyyy") + "'";
                }
                _Hr_Employee_Maternity_Profile.Start_day = Convert.ToDateTime(dtStart.DateTime.EditValue);
                _Hr_Employee_Maternity_Profile.End_day = Convert.ToDateTime(dtEnd.DateTime.EditValue);
                ((ObjectBase)_Hr_Employee_Maternity_Profile).LoadData();
            }
            catch (Exception ex)
            {
                // Failures go to the background handler, so a failed search shows no message from
                // this method.
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Designer field for the update button, wired to btnUpdate_Click.
        /// </summary>
        private GARRERIAButton btnUpdateGrid;

        /// <summary>
        /// Batch update of the ticked profiles. The rows are copied, the linked priority and leave
        /// tables are loaded once, and then each employee goes through the four helpers and two
        /// saves inside its own transaction. Results are written back to the grid rows, the profile
        /// table is saved, and the list is reloaded.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow(GARRERIAMain.ResourceManager.GetLocalizedText("HR_EmployeeMaternityProfile", "UpdateTitleForm"), "", 0, 0);

                //Lấy danh sách check chọn
                DataTable dt = new DataView(DataObject.DataTable) { RowFilter = "Col_Choice_Maternity_Profile = True" }.ToTable();

                // With nothing ticked the method returns early, and the finally block still hides
                // the wait dialog.
                if (dt.Rows.Count == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Chưa chọn nhân viên cập nhật");
                    return;
                }

                // The server clock, not the local one, becomes the Created_Date and Date_Register
                // of new leave records.
                DateTime dateAdd = DateTime.Today;
                dateAdd = Functions.GetDateTimeServer(GARRERIAMain);
                var WorkingTypeIDMater = GARRERIAMain.SystemVars["WorkingTypeIDMaternity"];
                // Each missing system variable becomes an empty string, and the matching helper
                // then throws an Escape error only for rows that enable that regime.
                string strWorkingTypeIDMater = WorkingTypeIDMater == null ? string.Empty : WorkingTypeIDMater.ToString();
                var WorkingTypeIDPreg = GARRERIAMain.SystemVars["WorkingTypeIDPregnancy"];
                string strWorkingTypeIDPreg = WorkingTypeIDPreg == null ? string.Empty : WorkingTypeIDPreg.ToString();
                var Working_Type_Maternity_Rate = GARRERIAMain.SystemVars["Working_Type_Maternity_Rate"];
                string strWorking_Type_Maternity_Rate = Working_Type_Maternity_Rate == null ? string.Empty : Working_Type_Maternity_Rate.ToString();
                var Support_Allowance = GARRERIAMain.SystemVars["T303_Support_Allowance"];
                string strSupport_Allowance = Support_Allowance == null ? string.Empty : Support_Allowance.ToString();

                //Lay danh sách nhân sự liên quan
                Hr_Employee_Priority _Employee_Priority = new Hr_Employee_Priority(GARRERIAMain, false);
                Hr_Employee_Leave_About_V1 _Employee_Leave_About = new Hr_Employee_Leave_About_V1(GARRERIAMain, false);
                List<string> listPersonalCode = new List<string>();
                List<string> listPriorityID = new List<string>();

                // Each enabled regime contributes its record ID. Maternity, pregnancy and the
                // child-rearing regime go to the priority list, while the suckle ID goes to the
                // leave list. A row with all four flags set adds three priority IDs and one leave
                // ID.
                foreach (DataRow r in dt.Rows)
                {
                    if (Convert.ToBoolean(r[Hr_Employee_Maternity_Profile.CHOICE_MATERINITY]))
                        listPriorityID.Add(r[Hr_Employee_Maternity_Profile.MATERNITY_ID].ToString());
                    if (Convert.ToBoolean(r[Hr_Employee_Maternity_Profile.CHOICE_PREGNANCY]))
                        listPriorityID.Add(r[Hr_Employee_Maternity_Profile.REGIME_ID].ToString());
                    if (Convert.ToBoolean(r[Hr_Employee_Maternity_Profile.CHOICE_SUCKLE]))
                        listPersonalCode.Add(r[Hr_Employee_Maternity_Profile.SUCKLE_ID].ToString());
                    if (Convert.ToBoolean(r[Hr_Employee_Maternity_Profile.CHOICE_REGIME_SUCKLE]))
                        listPriorityID.Add(r[Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID].ToString());
                }
                try
                {
                    //Lấy danh sách priority
                    if (listPriorityID.Any())
                    {
                        //Lấy danh sách
                        _Employee_Priority.LoadDataByIDList(string.Join(";", listPriorityID.ToArray()));
                        // A primary key on the ID column is required for the helpers' Rows.Find
                        // calls.
                        _Employee_Priority.DataTable.PrimaryKey = new DataColumn[] { _Employee_Priority.DataTable.Columns["HR_EMPLOYEE_PRIORITY_ID"] };
                    }

                    //Lấy danh sách đề xuất
                    if (listPersonalCode.Any())
                    {
                        //Lấy danh sách
                        _Employee_Leave_About.LoadDataByIDList(string.Join(";", listPersonalCode.ToArray()));
                        // Same key setup for the leave records, so UpdateLeaveInfromation can find
                        // an existing row by ID.
                        _Employee_Leave_About.DataTable.PrimaryKey = new DataColumn[] { _Employee_Leave_About.DataTable.Columns["HR_EMPLOYEE_PRIORITY_ID"] };
                    }
                }
                catch (Exception ex)
                {
                    // Load errors are rethrown to the outer catch, which shows them and stops the
                    // whole batch before any transaction starts.
                    throw ex;
                }

                // Names of employees saved and failed, shown in the two summary messages.
                List<string> dtSuccess = new List<string>();
                List<string> dtError = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    // Finds the grid's own row by HR_EMPLOYEE_PRIORITY_ID, so the helpers' new IDs
                    // and flags land in DataObject.DataTable. First throws if no row matches, and
                    // that ends the batch through the outer catch.
                    var divProcessed = DataObject.DataTable.Rows.Cast<DataRow>().First(x => (x["HR_EMPLOYEE_PRIORITY_ID"].ToString() == dr["HR_EMPLOYEE_PRIORITY_ID"].ToString()));
                    // Label used in the summaries and error messages: personnel code plus the
                    // profile's start day.
                    string strFullName = string.Format("{0} - ({1})", divProcessed["Personnel_code"], Convert.ToDateTime(divProcessed["Start_day"]));

                    // One connection and one transaction per employee, so one employee's failure
                    // rolls back only that employee's records.
                    using (var dc = GARRERIAMain.DbMain.CreateConnection())
                    {
                        dc.Open();
                        using (var trans = dc.BeginTransaction())
                        {
                            try
                            {
                                // Helpers run in order: maternity, pregnancy, child-rearing, then
                                // leave. Any Escape error stops the remaining helpers and goes to
                                // the rollback path.
                                GARRERIAMain.WaitDialogShow(string.Format("Đang cập nhật nhân viên {0}", divProcessed["Personnel_code"]), "", 0, 0);
                                //cap nhat dieu chinh - mon thai
                                UpdatePriority(divProcessed, _Employee_Priority, strWorkingTypeIDMater);
                                UpdatePregnancyPriority(divProcessed, _Employee_Priority, strWorkingTypeIDPreg);
                                UpdateRegimeSucklePriority(divProcessed, _Employee_Priority, strWorking_Type_Maternity_Rate);
                                UpdateLeaveInfromation(divProcessed, _Employee_Leave_About, strSupport_Allowance, dateAdd);
                                try
                                {
                                    // Leave records are saved before priority records, on the same
                                    // transaction.
                                    _Employee_Leave_About.UpdateData(trans);
                                }
                                catch (Exception ex)
                                {
                                    // The message is built as name|text code|T303 with '|' as
                                    // separator, and the cast assumes the save failed with a
                                    // GARRERIAException; any other exception type makes the cast
                                    // itself throw, which still reaches the rollback below.
                                    throw new Exception(string.Concat(new string[] { strFullName, "|", GARRERIAMain.ResourceManager.GetLocalizedText("FTFaceDevice", "UpdateFailed"), ((GARRERIAException)ex).ExceptionID, "|T303" }));
                                }
                                try
                                {
                                    // Priority records saved on the same transaction; a failure
                                    // here also rolls back the leave save above.
                                    _Employee_Priority.UpdateData(trans);
                                }
                                catch (Exception ex)
                                {
                                    throw new Exception(string.Concat(new string[] { strFullName, "|", GARRERIAMain.ResourceManager.GetLocalizedText("FTFaceDevice", "UpdateFailed"), ((GARRERIAException)ex).ExceptionID, "|T303" }));
                                }
                                // Commit comes only after both saves succeed; the employee counts
                                // as a success only after it.
                                trans.Commit();
                                dtSuccess.Add(strFullName);
                            }
                            catch (Exception ex)
                            {
                                // Rolling back the database does not undo the in-memory rows that
                                // the helpers added or changed in _Employee_Priority and
                                // _Employee_Leave_About, so their pending changes are rejected
                                // before the same objects are reused for the next employee.
                                trans.Rollback();
                                if (_Employee_Priority.DataTable != null)
                                    _Employee_Priority.DataTable.RejectChanges();
                                if (_Employee_Leave_About.DataTable != null)
                                    _Employee_Leave_About.DataTable.RejectChanges();
                                // After a rollback all four updated flags return to 0, even for
                                // helpers that completed before the failure.
                                divProcessed[Hr_Employee_Maternity_Profile.UPDATED_MATERNITY] = 0;
                                divProcessed[Hr_Employee_Maternity_Profile.UPDATED_PREGNANCY] = 0;
                                divProcessed[Hr_Employee_Maternity_Profile.UPDATED_REGIME_SUCKLE] = 0;
                                divProcessed[Hr_Employee_Maternity_Profile.UPDATED_SUCKLE] = 0;
                                // The message goes to STATUS as built: Escape|text for helper
                                // checks, or name|text code|T303 for save failures.
                                divProcessed[Hr_Employee_Maternity_Profile.STATUS] = ex.Message;
                                dtError.Add(strFullName);
                            }
                        }
                    }
                }

                // Saves the profile table outside the per-employee transactions, storing the new
                // IDs, flags and status texts of both successful and failed rows.
                DataObject.UpdateData();
                GARRERIAMain.WaitDialogHide();

                if (dtSuccess.Any())
                    GARRERIAMessageBox.ShowInfoMessage(string.Format("{0}: {1}", "Cập nhật thông tin thai sản thành công", string.Join(";", dtSuccess)));
                if (dtError.Any())
                    GARRERIAMessageBox.ShowErrorMessage(string.Format("{0}: {1}", "Cập nhật thông tin thai sản không thành công", string.Join(";", dtError)));

                // The reload refreshes the grid with the saved state; since the object already
                // exists, LoadData takes its reload branch.
                LoadData();
            }
            catch (Exception ex)
            {
                // Any failure outside the per-employee transaction, such as a load error or a
                // missing row, ends up here and is also logged.
                GARRERIAMessageBox.ShowErrorMessage(string.Format("{0}. Mã lỗi: {1}", "Đã có lỗi xảy ra", ex.Message));
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            finally
            {
                // Runs on every path, including the early return when nothing is ticked.
                GARRERIAMain.WaitDialogHide();
            }

        }

        /// <summary>
        /// Kiểm tra tham số null hay rỗng
        /// </summary>
        /// <param name="pdr"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private bool CheckNullOrEmpty(DataRow pdr, string columnName)
        {
            // Tests only for DBNull; an empty string or Guid.Empty counts as present, which is why
            // the helpers compare IDs with Guid.Empty separately.
            return pdr.IsNull(columnName);
        }

        /// <summary> 
        /// Lấy dataRow Hr_EMployee_Priority
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="pDtPriority"></param>
        /// <param name="pPriorityID"></param>
        private void UpdatePriority(DataRow dr, Hr_Employee_Priority pDtPriority, string pPriorityID)
        {
            // Does nothing unless the maternity choice is ticked, so an unticked regime never
            // throws.
            if (!Convert.ToBoolean(dr[Hr_Employee_Maternity_Profile.CHOICE_MATERINITY]))
                return;

            // REGIME_STARTDAY is the end boundary of this period, which is why a missing value
            // reports a missing end date.
            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.MATERNITY_STARTDAY))
                throw new Exception("Escape|Chưa có ngày bắt đầu trong hồ sơ");
            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.REGIME_STARTDAY))
                throw new Exception("Escape|Chưa có ngày kết thúc trong hồ sơ");
            if (string.IsNullOrEmpty(pPriorityID))
                throw new Exception("Escape|Chưa có ID nghỉ mon thai trong cấu hình");

            DateTime dt_Start = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.MATERNITY_STARTDAY]);
            // The period ends the day before REGIME_STARTDAY. For example, MATERNITY_STARTDAY on 1
            // Mar and REGIME_STARTDAY on 11 Mar give an end of 10 Mar.
            DateTime dt_End = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.REGIME_STARTDAY]).AddDays(-1);
            // Equal start dates give an end one day before the start, so this throws; the later
            // regime must start at least one day after this one.
            if (dt_End < dt_Start) { throw new Exception("Escape|Ngày kết thúc nhỏ hơn ngày bắt đầu hiện hành"); }
            // Inclusive day count: 1 Mar to 10 Mar gives 9 days difference + 1 = 10.
            int hour_duration = (dt_End - dt_Start).Days + 1;

            string iD = string.Empty;
            // An existing ID is reused unless it is DBNull or Guid.Empty; otherwise a fresh GUID
            // makes a new record.
            if (!CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.MATERNITY_ID)
                && dr[Hr_Employee_Maternity_Profile.MATERNITY_ID] != null
                && dr[Hr_Employee_Maternity_Profile.MATERNITY_ID].ToString() != System.Guid.Empty.ToString())
            {
                iD = dr[Hr_Employee_Maternity_Profile.MATERNITY_ID].ToString();
            }
            else
            {
                iD = System.Guid.NewGuid().ToString();
            }

            // Updates the loaded record with this ID, or adds a row when the ID was new or not
            // loaded.
            DataRow drPriority = pDtPriority.DataTable.Rows.Find(iD) ?? pDtPriority.AddNew();
            // The ID is written back to the profile row so the next update finds the same record
            // instead of creating a duplicate.
            dr[Hr_Employee_Maternity_Profile.MATERNITY_ID] = iD;
            drPriority[Hr_Employee_Priority.HR_EMPLOYEE_PRIORITY_ID] = iD;
            drPriority[Hr_Employee_Priority.PERSONNEL_CODE] = dr[Hr_Employee_Maternity_Profile.PERSONNEL_CODE];

            drPriority[Hr_Employee_Priority.START_DAY] = dt_Start;
            drPriority[Hr_Employee_Priority.END_DAY] = dt_End;
            drPriority[Hr_Employee_Priority.DURATION] = hour_duration;
            drPriority[Hr_Employee_Priority.Reasons] = pPriorityID;
            // Marks success; the transaction's catch resets this to 0 if a later step fails.
            dr[Hr_Employee_Maternity_Profile.UPDATED_MATERNITY] = 1;
        }

        /// <summary> 
        /// Lấy dataRow Hr_EMployee_Priority cho chế độ mang thai
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="pDtPriority"></param>
        /// <param name="pPriorityID"></param>
        private void UpdatePregnancyPriority(DataRow dr, Hr_Employee_Priority pDtPriority, string pPriorityID)
        {
            // Pregnancy regime: runs only when its choice is ticked, covering REGIME_STARTDAY up
            // to the day before SUCKLE_STARTDAY.
            if (!Convert.ToBoolean(dr[Hr_Employee_Maternity_Profile.CHOICE_PREGNANCY]))
                return;

            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.REGIME_STARTDAY))
                throw new Exception("Escape|Chưa có ngày kết thúc trong hồ sơ");
            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.SUCKLE_STARTDAY))
                throw new Exception("Escape|Chưa có ngày bắt đầu nghỉ thai sản trong hồ sơ");
            if (string.IsNullOrEmpty(pPriorityID))
                throw new Exception("Escape|Chưa có ID chế độ mang thai trong cấu hình");

            DateTime dt_Start = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.REGIME_STARTDAY]);
            // For example, REGIME_STARTDAY on 1 Apr and SUCKLE_STARTDAY on 1 May give an end of 30
            // Apr and a duration of 30.
            DateTime dt_End = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.SUCKLE_STARTDAY]).AddDays(-1);
            if (dt_End < dt_Start) { throw new Exception("Escape|Ngày kết thúc nhỏ hơn ngày bắt đầu hiện hành"); }
            int hour_duration = (dt_End - dt_Start).Days + 1;

            // Same ID rule as UpdatePriority, based on REGIME_ID.
            string iD = string.Empty;
            if (!CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.REGIME_ID)
                && dr[Hr_Employee_Maternity_Profile.REGIME_ID] != null
                && dr[Hr_Employee_Maternity_Profile.REGIME_ID].ToString() != System.Guid.Empty.ToString())
            {
                iD = dr[Hr_Employee_Maternity_Profile.REGIME_ID].ToString();
            }
            else
            {
                iD = System.Guid.NewGuid().ToString();
            }

            DataRow drPriority = pDtPriority.DataTable.Rows.Find(iD) ?? pDtPriority.AddNew();
            dr[Hr_Employee_Maternity_Profile.REGIME_ID] = iD;
            drPriority[Hr_Employee_Priority.HR_EMPLOYEE_PRIORITY_ID] = iD;
            drPriority[Hr_Employee_Priority.PERSONNEL_CODE] = dr[Hr_Employee_Maternity_Profile.PERSONNEL_CODE];
            // Unlike UpdatePriority, this record also gets a fixed working type, approved status
            // and Leave_Date equal to the start.
            drPriority["Working_Type_ID"] = "Working_Type_Regime";
            drPriority["Status"] = Job_Tran_Status.APPROVED;
            drPriority["Leave_Date"] = dt_Start;
            drPriority[Hr_Employee_Priority.START_DAY] = dt_Start;
            drPriority[Hr_Employee_Priority.END_DAY] = dt_End;
            drPriority[Hr_Employee_Priority.DURATION] = hour_duration;
            drPriority[Hr_Employee_Priority.Reasons] = pPriorityID;
            // Success flag for the pregnancy regime, reset to 0 if the employee's transaction
            // fails.
            dr[Hr_Employee_Maternity_Profile.UPDATED_PREGNANCY] = 1;
        }

        /// <summary> 
        /// Lấy dataRow Hr_EMployee_Priority cho chế độ nuôi con nhỏ
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="pDtPriority"></param>
        /// <param name="pPriorityID"></param>
        private void UpdateRegimeSucklePriority(DataRow dr, Hr_Employee_Priority pDtPriority, string pPriorityID)
        {
            // Child-rearing regime: runs only when its choice is ticked, using its own start and
            // end columns with no day subtracted.
            if (!Convert.ToBoolean(dr[Hr_Employee_Maternity_Profile.CHOICE_REGIME_SUCKLE]))
                return;

            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.REGIME_SUCKLE_STARTDAY))
                throw new Exception("Escape|Chưa có ngày bắt đầu chế độ nuôi con nhỏ trong hồ sơ");
            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ENDDAY))
                throw new Exception("Escape|Chưa có ngày kết thúc chế độ nuôi con nhỏ trong hồ sơ");
            if (string.IsNullOrEmpty(pPriorityID))
                throw new Exception("Escape|Chưa có ID chế độ nuôi con nhỏ trong cấu hình");

            DateTime dt_Start = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.REGIME_SUCKLE_STARTDAY]);
            DateTime dt_End = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ENDDAY]);
            // An end before the start is clamped to the start rather than rejected. For example, a
            // 10 Jun start and 5 Jun end become a one-day record.
            if (dt_End < dt_Start) { dt_End = dt_Start; }
            // Inclusive count, at least 1 because of the clamp above.
            int hour_duration = (dt_End - dt_Start).Days + 1;

            // Same ID rule as the other helpers, based on REGIME_SUCKLE_ID.
            string iD = string.Empty;
            if (!CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID)
                && dr[Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID] != null
                && dr[Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID].ToString() != System.Guid.Empty.ToString())
            {
                iD = dr[Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID].ToString();
            }
            else
            {
                iD = System.Guid.NewGuid().ToString();
            }

            // Found by ID in the priority table, or added there, alongside the maternity and
            // pregnancy records.
            DataRow drPriority = pDtPriority.DataTable.Rows.Find(iD) ?? pDtPriority.AddNew();
            dr[Hr_Employee_Maternity_Profile.REGIME_SUCKLE_ID] = iD;
            drPriority[Hr_Employee_Priority.HR_EMPLOYEE_PRIORITY_ID] = iD;
            drPriority[Hr_Employee_Priority.PERSONNEL_CODE] = dr[Hr_Employee_Maternity_Profile.PERSONNEL_CODE];
            drPriority["Working_Type_ID"] = "Working_Type_Regime";
            drPriority["Status"] = Job_Tran_Status.APPROVED;
            drPriority["Leave_Date"] = dt_Start;
            drPriority[Hr_Employee_Priority.START_DAY] = dt_Start;
            drPriority[Hr_Employee_Priority.END_DAY] = dt_End;
            drPriority[Hr_Employee_Priority.DURATION] = hour_duration;
            drPriority[Hr_Employee_Priority.Reasons] = pPriorityID;
            // Success flag for the child-rearing regime.
            dr[Hr_Employee_Maternity_Profile.UPDATED_REGIME_SUCKLE] = 1;
        }

        /// <summary>
        /// Lấy dataRow Hr_Employee_Leave_About
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="pDtLeaveAbout"></param>
        /// <param name="hospitalCode"></param>
        /// <param name="pDateUpdate"></param>
        private void UpdateLeaveInfromation(DataRow dr, Hr_Employee_Leave_About_V1 pDtLeaveAbout, string hospitalCode, DateTime pDateUpdate)
        {
            // Leave record: runs only when the suckle choice is ticked, and writes to the leave
            // table instead of the priority table.
            if (!Convert.ToBoolean(dr[Hr_Employee_Maternity_Profile.CHOICE_SUCKLE]))
                return;

            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.SUCKLE_STARTDAY))
                throw new Exception("Escape|Chưa có ngày bắt đầu nghỉ thai sản trong hồ sơ");
            if (CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.SUCKLE_ENDDAY))
                throw new Exception("Escape|Chưa có ngày kết thúc nghỉ thai sản trong hồ sơ");
            // hospitalCode receives the T303_Support_Allowance system variable and is stored as
            // Reasons.
            if (string.IsNullOrEmpty(hospitalCode))
                throw new Exception("Escape|Chưa có ID thể nghỉ trong cấu hình");

            DateTime dt_Start = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.SUCKLE_STARTDAY]);
            DateTime dt_End = Convert.ToDateTime(dr[Hr_Employee_Maternity_Profile.SUCKLE_ENDDAY]);
            if (dt_End < dt_Start) { throw new Exception("Escape|Ngày kết thúc nhỏ hơn ngày bắt đầu hiện hành"); }
            // Inclusive day count with no day subtracted: 1 Jun to 30 Jun gives 29 + 1 = 30.
            int hour_duration = (dt_End - dt_Start).Days + 1;
            // Same ID rule as the other helpers, based on SUCKLE_ID.
            string iD = string.Empty;
            if (!CheckNullOrEmpty(dr, Hr_Employee_Maternity_Profile.SUCKLE_ID)
                && dr[Hr_Employee_Maternity_Profile.SUCKLE_ID] != null
                && dr[Hr_Employee_Maternity_Profile.SUCKLE_ID].ToString() != System.Guid.Empty.ToString())
            {
                iD = dr[Hr_Employee_Maternity_Profile.SUCKLE_ID].ToString();
            }
            else
            {
                iD = System.Guid.NewGuid().ToString();
            }

            // The leave table's primary key was set on its priority ID column, so Find matches the
            // ID written just below.
            DataRow drLeaveAbout = pDtLeaveAbout.DataTable.Rows.Find(iD) ?? pDtLeaveAbout.AddNew();
            dr[Hr_Employee_Maternity_Profile.SUCKLE_ID] = iD;
            drLeaveAbout["Hr_Employee_Priority_ID"] = iD;
            drLeaveAbout["Personnel_Code"] = dr[Hr_Employee_Maternity_Profile.PERSONNEL_CODE];
            // Fixed working type and approved status; the same range and count fill both the
            // request fields and the Leave_ fields.
            drLeaveAbout["Working_Type_ID"] = "Working_Type_Maternity";
            drLeaveAbout["Status"] = Job_Tran_Status.APPROVED;
            // Both dates come from the server time read once per batch, so every employee in a run
            // gets the same timestamp.
            drLeaveAbout["Created_Date"] = pDateUpdate;
            drLeaveAbout["Date_Register"] = pDateUpdate;
            drLeaveAbout["Leave_Date"] = dt_Start;
            drLeaveAbout["From_date"] = dt_Start;
            drLeaveAbout["To_date"] = dt_End;
            drLeaveAbout["Hour_Duration"] = hour_duration;
            drLeaveAbout["Leave_from_date"] = dt_Start;
            drLeaveAbout["Leave_to_date"] = dt_End;
            drLeaveAbout["Leave_hour_duration"] = hour_duration;
            drLeaveAbout["Reasons"] = hospitalCode;
            // Success flag for the leave record.
            dr[Hr_Employee_Maternity_Profile.UPDATED_SUCKLE] = 1;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base form release its own
        /// resources.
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
        /// Designer layout: the top group holds the period combo, the two date pickers and the
        /// search and update buttons. It also connects the combo change and both button clicks to
        /// their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Maternity_Profile_EditList));
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dtEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.comboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btnUpdateGrid = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 62);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1184, 559);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1184, 40);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1184, 621);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnUpdateGrid);
            this.groupTop.Controls.Add(this.btnSearch);
            this.groupTop.Controls.Add(this.dtEnd);
            this.groupTop.Controls.Add(this.dtStart);
            this.groupTop.Controls.Add(this.comboPeriod);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1184, 62);
            // 
            // btnSearch
            // 
            this.btnSearch.HelpText = "";
            this.btnSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.ImageOptions.Image")));
            this.btnSearch.Location = new System.Drawing.Point(760, 20);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.ShowToolTips = false;
            this.btnSearch.Size = new System.Drawing.Size(100, 27);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Tìm kiếm";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtEnd
            // 
            this.dtEnd.BackColor = System.Drawing.Color.Transparent;
            this.dtEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtEnd.HelpText = "";
            this.dtEnd.IsChanged = false;
            this.dtEnd.LabelLength = 70;
            this.dtEnd.LabelText = "Đến ngày";
            this.dtEnd.Location = new System.Drawing.Point(540, 22);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(210, 24);
            this.dtEnd.TabIndex = 2;
            this.dtEnd.Text = "Đến ngày";
            // 
            // dtStart
            // 
            this.dtStart.BackColor = System.Drawing.Color.Transparent;
            this.dtStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtStart.HelpText = "";
            this.dtStart.IsChanged = false;
            this.dtStart.LabelLength = 70;
            this.dtStart.LabelText = "Từ ngày";
            this.dtStart.Location = new System.Drawing.Point(320, 22);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(210, 24);
            this.dtStart.TabIndex = 1;
            this.dtStart.Text = "Từ ngày";
            // 
            // comboPeriod
            // 
            this.comboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.comboPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPeriod.HelpText = "";
            this.comboPeriod.LabelLength = 70;
            this.comboPeriod.LabelText = "Kỳ báo cáo";
            this.comboPeriod.Location = new System.Drawing.Point(12, 22);
            this.comboPeriod.Name = "comboPeriod";
            this.comboPeriod.Size = new System.Drawing.Size(300, 24);
            this.comboPeriod.TabIndex = 0;
            this.comboPeriod.Text = "Kỳ báo cáo";
            this.comboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.comboPeriod_ComboChange);
            // 
            // btnUpdateGrid
            // 
            this.btnUpdateGrid.HelpText = "";
            this.btnUpdateGrid.Location = new System.Drawing.Point(870, 20);
            this.btnUpdateGrid.Name = "btnUpdateGrid";
            this.btnUpdateGrid.Size = new System.Drawing.Size(100, 27);
            this.btnUpdateGrid.TabIndex = 4;
            this.btnUpdateGrid.Text = "Cập nhật";
            this.btnUpdateGrid.ToolTip = "Cập nhật thông tin thai sản";
            this.btnUpdateGrid.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // FrmHr_Employee_Maternity_Profile_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmHr_Employee_Maternity_Profile_EditList";
            this.Text = "Hồ sơ thai sản";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
