/*
 * Shows and edits per-employee output records in a grid whose data comes from a Pr_Item_Output_Kt
 * object, which is also the form's DataObject. The constructor that takes arguments fixes the
 * organization, timekeeping type and work date. It then builds the window Name, configures the
 * grid, selects the report period that holds the work date, creates the data object through
 * LoadData and restores the layout. The period combo and the two date pickers share
 * reportOptionTwo and reportPeriodDate, and later LoadData calls pass these to the data object as
 * the range start and end. The toolbar buttons and context menu pass a target date or a list of
 * selected employee codes to the data object's copy and add routines, and report the result in
 * message boxes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR_ITEM;
using GARRERIA.HRMUI.Systems;
using Resources;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class FrmPr_Item_Output_Kt_EditList : FrmDataEditList
    {
        /// <summary>
        /// Work date given to the constructor. Each LoadData after the first copies it into the
        /// data object's DateWork. OnValidatedDayStart replaces it when the user changes the start
        /// date.
        /// </summary>
        private DateTime _DateWork;
        /// <summary>
        /// Organization id given to the constructor. Each LoadData after the first copies it into
        /// PrOrganizationId.
        /// </summary>
        private string _PrOrganizationId;
        private string _PrOrganizationName;
        /// <summary>
        /// Timekeeping type given to the constructor. It is appended to the window Name, shown in
        /// ccbType and quoted into the TIME_KEEPING_TYPE SQL parameter.
        /// </summary>
        private string _TimeKeepingType;
        /// <summary>
        /// Same object as DataObject, typed as Pr_Item_Output_Kt. It stays null until the first
        /// LoadData call creates it, and that null test is how LoadData tells its first call from
        /// later ones.
        /// </summary>
        private Pr_Item_Output_Kt _ObjReport;
        /// <summary>
        /// Form name the data layer computes from the timekeeping type and work date. LoadData
        /// copies it into the data object only while the object's FormName is still empty.
        /// </summary>
        private string _FormName;
        /// <summary>
        /// Start of the selected date range. ShowDate, OnChangedCombo and OnValidatedDayStart keep
        /// it in step with dtStartDate.
        /// </summary>
        private DateTime reportOptionTwo;
        /// <summary>
        /// End of the selected date range, kept in step with dtEndDate. OnValidatedDayEnd never
        /// lets it fall before reportOptionTwo.
        /// </summary>
        private DateTime reportPeriodDate;
        /// <summary>
        /// When true, the combo and date-picker handlers return without changing anything. It is
        /// read from configuration in each constructor and read again after each LoadData call
        /// except the first.
        /// </summary>
        private bool _LockDateChange;
        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIADateCom ccbExecuted_At;
        private GARRERIA.Base.Controls.GARRERIATextCom txtOrganization;
        private GARRERIA.Base.Controls.GARRERIAComboCom ccbType;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSumData;
        private GARRERIA.Base.Controls.GARRERIADateCom ccbExecuted_At_To;
        private GARRERIA.Base.Controls.GARRERIATextCom txtFormName;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCopyEmployee;
        private GARRERIA.Base.Controls.GARRERIAButton cmdAccep;
        private System.Windows.Forms.ContextMenuStrip cmnuMenu;
        private System.Windows.Forms.ToolStripMenuItem cmnuAdd_Fast;
        private System.Windows.Forms.ToolStripMenuItem cmnuAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private GARRERIA.Base.Controls.GARRERIADateCom dtEndDate;
        private GARRERIA.Base.Controls.GARRERIADateCom dtStartDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbReportPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton cmdReload;
        #region Contructors
        /// <summary>
        /// Parameterless constructor. It only sets defaults and builds the controls. It creates no
        /// data object, sets up no grid and loads no data.
        /// </summary>
        public FrmPr_Item_Output_Kt_EditList()
        {
            _DateWork = DateTime.Today;
            _PrOrganizationId = string.Empty;
            _PrOrganizationName = string.Empty;
            _TimeKeepingType = string.Empty;
            _FormName = string.Empty;
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            _LockDateChange = IntConstants.Get(86628) != 0;
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the fields are set, the controls are built, Name is extended, the
        /// grid is configured, dates are chosen, then LoadData creates the data object, and only
        /// after that LoadLayout runs and LoadDataDM_Auto is called on the new object.
        /// </summary>
        public FrmPr_Item_Output_Kt_EditList(GARRERIAMain ftsmain, DateTime dateWork, string prOrganizationId, string prOrganizationName, string timeKeepingType, string form_type) : base(ftsmain)
        {
            _DateWork = DateTime.Today;
            _PrOrganizationId = string.Empty;
            _PrOrganizationName = string.Empty;
            _TimeKeepingType = string.Empty;
            _FormName = string.Empty;
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            _LockDateChange = IntConstants.Get(86632) != 0;
            _DateWork = dateWork;
            _PrOrganizationId = prOrganizationId;
            _TimeKeepingType = timeKeepingType;
            // The form name is derived by the data layer from the same timekeeping type and date
            // that are stored above.
            _FormName = Pr_Item_Output_Kt.GetFormNameCalculation(ftsmain, timeKeepingType, dateWork);

            // InitializeComponent assigns Name itself. It has to run before the lines below append
            // to Name, or it would overwrite the suffix.
            InitializeComponent();

            // Builds Name as designer name + separator + type + separator + form_type, or designer
            // name + separator + type when form_type is empty. SaveLayout stores the layout under
            // Name, so each type and form_type combination keeps its own saved layout.
            if (form_type != string.Empty)
            {
                string[] arr = new string[5];

                arr[0] = Name;
                arr[1] = StringTable.Get(6469);
                arr[2] = timeKeepingType;
                arr[3] = StringTable.Get(6469);
                arr[4] = form_type;

                Name = string.Concat(arr);
            }
            else
            {
                Name = string.Concat(Name, StringTable.Get(6469), timeKeepingType);
            }

            // SaveLayout reads the menu items through grid.ContextMenuStrip, so this assignment
            // must happen before a layout is saved.
            grid.ContextMenuStrip = cmnuMenu;

            ShowContextMenu = IntConstants.Get(86660) != 0;
            ShowTextFooter = IntConstants.Get(86664) != 0;

            ConfigGrid();

            // Load du lieu
            reportOptionTwo = dateWork;
            reportPeriodDate = dateWork;

            // Start and end are both the work date, so ShowDate selects the report period that
            // contains that day.
            ShowDate(reportOptionTwo, reportPeriodDate);

            // On this first call _ObjReport is null. LoadData only creates the data object and
            // returns, so no query runs and no sort is applied yet.
            LoadData();

            LoadLayout();

            // This call is safe only because LoadData above has just created _ObjReport.
            _ObjReport.LoadDataDM_Auto(0);

            // The organization box shows the id and the name joined by a separator from the string
            // table.
            txtOrganization.Textbox.EditValue =
                string.Concat(prOrganizationId, StringTable.Get(26722), prOrganizationName);

            ccbExecuted_At.DateTime.EditValue = dateWork;
            // The "to" date is the work date plus a day offset taken from configuration.
            ccbExecuted_At_To.DateTime.EditValue = dateWork.AddDays(IntConstants.GetDouble(86672));

            ccbType.ComboBox.EditValue = timeKeepingType;
            txtFormName.Textbox.EditValue = _FormName;

            // Whether the type, organization and form-name boxes are read-only comes from
            // configuration flags, not from the data.
            ccbType.ComboBox.Properties.ReadOnly = IntConstants.Get(86680) != 0;
            txtOrganization.Textbox.Properties.ReadOnly = IntConstants.Get(86684) != 0;
            txtFormName.Textbox.Properties.ReadOnly = IntConstants.Get(86688) != 0;
        }

        /// <summary>
        /// Reloads the list of monthly periods on every call and scans it in order. The first
        /// period with DayStart ≤ dayStart ≤ DayEnd is selected; dayEnd plays no part in the
        /// choice. For example, dayStart on the 15th selects a period running from the 1st to the
        /// 31st.
        /// </summary>
        private void ShowDate(DateTime dayStart, DateTime dayEnd)
        {
            ArrayList periods = ReportPeriod.LoadReportPeriodByMonth(GARRERIAMain);
            cbReportPeriod.Set(periods);

            int i = 0;
            while (i < cbReportPeriod.ComboBox.Properties.Items.Count)
            {
                ReportPeriod item = (ReportPeriod)cbReportPeriod.ComboBox.Properties.Items[i];
                if (item.DayStart.CompareTo(dayStart) <= 0)
                {
                    if (item.DayEnd.CompareTo(dayStart) >= 0)
                    {
                        cbReportPeriod.ComboBox.SelectedIndex = i;
                        break;
                    }
                }
                i += 1;
            }

            // When no period contains dayStart, the first entry of the list is selected.
            if (cbReportPeriod.ComboBox.SelectedIndex < 0)
            {
                cbReportPeriod.ComboBox.SelectedIndex = 0;
            }

            // The editors and fields are written after the period is selected, so the passed dates
            // are the ones left in place even if the selection above raised OnChangedCombo.
            dtStartDate.DateTime.EditValue = dayStart;
            dtEndDate.DateTime.EditValue = dayEnd;

            reportOptionTwo = dayStart;
            reportPeriodDate = dayEnd;
        }
        #endregion

        /// <summary>
        /// Builds the grid over the data object's DataSet and table, sets an editor for each listed
        /// field, then binds. Every combo column reads its choices from a table of the same name in
        /// that DataSet, so those tables must be loaded before this runs.
        /// </summary>
        public override void BindGrid()
        {
            // Create grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Set column
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), true, false);
            // Lookup text columns open GridTextBoxLookup when the user asks for a lookup.
            // EMPLOYEE_ID_OLD uses the multi-select employee dialog there.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID_OLD"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID_RES"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FULL_NAME_RES"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("JOB_TITLE_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("POSITION_ID"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("SHIFT_CODE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COME_TIME_SETTING"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OUT_TIME_SETTING"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COME_TIME_INOUT"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OUT_TIME_INOUT"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("IN_SEQUENCE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OUT_SEQUENCE"), true, false);
            grid.SetDateColumn(DataObject.GetFieldInfo("COME_USED"));
            grid.SetDateColumn(DataObject.GetFieldInfo("OUT_USED"));
            grid.SetDateColumn(DataObject.GetFieldInfo("COME_LATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("OUT_EARLY"));
            grid.SetTextColumn(DataObject.GetFieldInfo("COME_STATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("OUT_STATE"), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("COME_NOTE_CODE"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("IS_FIRST_DAY"), true);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("IS_ENDING_DATE"), true);
            // These combos take their display and value columns as CELL_NAME and CELL_CODE, in
            // that argument order.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_SHIFT"), DataObject.DataSet.Tables["SP_SHIFT"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_TERM"), DataObject.DataSet.Tables["SP_TERM"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_TITLE"), DataObject.DataSet.Tables["SP_TITLE"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_ORGANIZATION"), DataObject.DataSet.Tables["SP_ORGANIZATION"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_POSITION"), DataObject.DataSet.Tables["SP_POSITION"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_SALARY_UNIT"), DataObject.DataSet.Tables["SP_SALARY_UNIT"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_WORK_TYPE"), DataObject.DataSet.Tables["SP_WORK_TYPE"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_SHIFT_TYPE"), DataObject.DataSet.Tables["SP_SHIFT_TYPE"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_COST_CENTER"), DataObject.DataSet.Tables["SP_COST_CENTER"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_JOB"), DataObject.DataSet.Tables["SP_JOB"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_TIME_KEEPING_TYPE"), DataObject.DataSet.Tables["SP_TIME_KEEPING_TYPE"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_COST_CENTER_RESULT"), DataObject.DataSet.Tables["SP_COST_CENTER_RESULT"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_JOB_TITLE"), DataObject.DataSet.Tables["SP_JOB_TITLE"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_WORK_TYPE_KT"), DataObject.DataSet.Tables["SP_WORK_TYPE_KT"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_ORGANIZATION_DT"), DataObject.DataSet.Tables["SP_ORGANIZATION_DT"], "CELL_NAME", "CELL_CODE", ComboComType.NameOnly, true);
            // Numeric columns in four groups: no suffix, then _NB, _TG and _P, each with the same
            // eight field stems.
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_WORK_COEFFICIENT"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_FACTOR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_PROTION"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_SUNDAY_PROTION"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_FACTOR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_PROTION"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_FACTOR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_3_FACTOR"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_WORK_COEFFICIENT_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_FACTOR_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_PROTION_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_SUNDAY_PROTION_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_FACTOR_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_PROTION_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_FACTOR_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_3_FACTOR_NB"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_WORK_COEFFICIENT_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_FACTOR_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_PROTION_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_SUNDAY_PROTION_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_FACTOR_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_PROTION_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_FACTOR_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_3_FACTOR_TG"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_WORK_COEFFICIENT_P"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_FACTOR_P"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_HOLIDAY_PROTION_P"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_SUNDAY_PROTION_P"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_FACTOR_P"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_NIGHT_PROTION_P"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_FACTOR_P"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("TM_CA_3_FACTOR_P"));
            grid.SetDateColumn(DataObject.GetFieldInfo("EXECUTED_BUSINESS_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_CREATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DATE_UPDATE"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_APPROVED"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DATE_APPROVED"), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("IS_CALCESSORISE"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("NOT_KTCT"), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo("LAST_KTCT"), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("IS_NOT_CALCULATOR"), true);
            // In these combos the column arguments come in the order CELL_CODE then CELL_NAME, the
            // reverse of the group above. SP_NHOM_LAM_VIEC uses CAL_NAME and CAL_CODE instead.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_SHIFT_SECURE"), DataObject.DataSet.Tables["SP_SHIFT_SECURE"], "CELL_CODE", "CELL_NAME", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_SHIFT_WORK_TYPE"), DataObject.DataSet.Tables["SP_SHIFT_WORK_TYPE"], "CELL_CODE", "CELL_NAME", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_EXCHANGE"), DataObject.DataSet.Tables["SP_EXCHANGE"], "CELL_CODE", "CELL_NAME", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_NOT_CALCULATOR"), DataObject.DataSet.Tables["SP_NOT_CALCULATOR"], "CELL_CODE", "CELL_NAME", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SP_NHOM_LAM_VIEC"), DataObject.DataSet.Tables["SP_NHOM_LAM_VIEC"], "CAL_NAME", "CAL_CODE", ComboComType.NameOnly, true);
            // BindData is called only after every column editor is configured.
            grid.BindData();
        }

        /// <summary>
        /// Shared click handler for both context menu items. It tells them apart by comparing the
        /// sender's Name with each item's Name. A negative focused row handle, meaning no data row
        /// is focused, makes it do nothing.
        /// </summary>
        private void ContextMenu_Click(object sender, EventArgs e)
        {

            try
            {
                if (grid.ViewGrid.FocusedRowHandle < 0)
                {
                    return;
                }
                int row = grid.ViewGrid.FocusedRowHandle;
                string colfocus = grid.CurrentColumnName;
                bool af = grid.ViewGrid.Columns[colfocus].OptionsColumn.AllowEdit;
                // Reads the focused row's EMPLOYEE_ID. A null cell value throws here, and the
                // general catch below shows that exception's message.
                string empid = grid.ViewGrid.GetFocusedRowCellValue("EMPLOYEE_ID").ToString();
                if (((ToolStripMenuItem)sender).Name == cmnuAdd_Fast.Name)
                {
                    // Opens the add dialog for the focused employee. On OK, focus goes back to the
                    // row handle saved before the dialog opened.
                    Form frm = new FrmPr_Item_Output_Kt_Add_List_Employee_EditList(GARRERIAMain, empid, StringTable.Get(303051));
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        grid.ViewGrid.FocusedRowHandle = row;
                    }
                    return;
                }

                if (((ToolStripMenuItem)sender).Name == cmnuAdd.Name)
                {
                    ShowAdd_Fast();
                    return;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Lookup handler for grid text cells, chosen by upper-cased field name. EMPLOYEE_ID goes
        /// through the base lookup, EMPLOYEE_ID_OLD opens a multi-select dialog, and any other
        /// column does nothing.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                DataRow dr = sendgrid.ViewGrid.GetDataRow(nrow);
                string colname = ncol.FieldName.ToUpper();

                if (colname == "EMPLOYEE_ID")
                {
                    // Looks up employees in VW_CM_TABLECODE_EMPLOYEE, filtered by a condition from
                    // the string table joined with the user's organization id list. The chosen
                    // TABLE_CODE is mapped back into the EMPLOYEE_ID cell.
                    bool ResultProcessLookup = base.ProcessLookupColumn(sendgrid, textbox,
                        "VW_CM_TABLECODE_EMPLOYEE", string.Concat(StringTable.Get(300983), Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID)),
                        nrow, ncol, new string[] { "TABLE_CODE" },new string[] { "EMPLOYEE_ID" });
                    return;
                }
                if (colname == "EMPLOYEE_ID_OLD")
                {
                    try
                    {
                        string outValue = string.Empty;
                        // The cell's current value is passed to the dialog as its starting
                        // selection.
                        outValue = (sendgrid.ViewGrid.GetFocusedRowCellValue(ncol)).ToString();
                        FrmSelectEmployeeAddUser_EditList frmSelProject =
                            new FrmSelectEmployeeAddUser_EditList(GARRERIAMain, SelectEmployeeAddUser.SELECT_MULTI_EMPLOYEE, outValue, "");
                        DialogResult _Result = frmSelProject.ShowDialog(this);
                        if (frmSelProject.DialogResult == DialogResult.OK)
                        {
                            if (frmSelProject.TblResult != null)
                            {
                                if (frmSelProject.TblResult.Rows.Count > 0)
                                {
                                    outValue = string.Empty;
                                    foreach (DataRow s in frmSelProject.TblResult.Rows)
                                    {
                                        if (Convert.ToBoolean(s["Select"]))
                                        {
                                            // Joins the TABLE_CODE of every row whose Select is
                                            // true with commas. For example, rows A (true), B
                                            // (false) and C (true) give "A,C". If no row is
                                            // ticked, the cell is set to an empty string.
                                            outValue += outValue == string.Empty ? s["TABLE_CODE"].ToString() : "," + s["TABLE_CODE"].ToString();
                                        }
                                    }
                                    sendgrid.ViewGrid.SetFocusedRowCellValue(ncol, outValue);
                                }
                            }
                        }
                        return;
                    }
                    catch (GARRERIAException ex)
                    {
                        // This inner catch handles only GARRERIAException. Other exceptions go to
                        // the outer catch, and both kinds are passed to the exception manager.
                        GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                }

            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #region Load
        /// <summary>
        /// Has two phases. The first call only creates the data object, passing a configuration
        /// flag, and returns before the lock flag and sort lines below run. Later calls push the
        /// current fields into the object, reload it, then re-read the lock flag and reset the
        /// sort.
        /// </summary>
        public override void LoadData()
        {
            if (_ObjReport == null)
            {
                DataObject = new Pr_Item_Output_Kt(GARRERIAMain, IntConstants.Get(85928) != 0);
                _ObjReport = (Pr_Item_Output_Kt)DataObject;
                return;
            }
            else
            {
                // SQL parameters are built only while the object's FormName is empty. Because
                // FormName is set right here, the values captured on this pass stay in ParaSQL for
                // later reloads, and only the properties assigned below follow the current fields.
                if (_ObjReport.FormName == string.Empty)
                {
                    _ObjReport.FormName = _FormName;
                    _ObjReport.ParaSQL = new Hashtable();
                    // Dates are passed as text in day-month-year form wrapped in single quotes.
                    _ObjReport.ParaSQL.Add("LAST_KTCT", string.Concat("'", _DateWork.ToString("dd-MM-yyyy"), "'"));
                    _ObjReport.ParaSQL.Add("A_DATE", string.Concat("'", reportOptionTwo.ToString("dd-MM-yyyy"), "'"));
                    _ObjReport.ParaSQL.Add("DAY_START", string.Concat("'", reportPeriodDate.ToString("dd-MM-yyyy"), "'"));
                    _ObjReport.ParaSQL.Add("DAY_END", string.Concat("'", reportPeriodDate.ToString(StringTable.Get(183510)), "'"));
                    _ObjReport.ParaSQL.Add("ORGANIZATION_ID", string.Concat("'", reportPeriodDate.ToString(StringTable.Get(183538)), "'"));
                    // A null type becomes '' and embedded quotes are doubled, so O'X becomes
                    // 'O''X'.
                    _ObjReport.ParaSQL.Add("TIME_KEEPING_TYPE", string.Concat("'", (_TimeKeepingType ?? string.Empty).Replace("'", "''"), "'"));
                }
                _ObjReport.DateWork = _DateWork;
                _ObjReport.DayStart = reportOptionTwo;
                _ObjReport.DayEnd = reportPeriodDate;
                _ObjReport.PrOrganizationId = _PrOrganizationId;
                _ObjReport.TimeKeepingType = _TimeKeepingType;
                _ObjReport.LoadData();
            }
            _LockDateChange = IntConstants.Get(85932) != 0;

            // Clears any existing sort, then sorts ascending by organization, date and employee
            // id.
            grid.ViewGrid.SortInfo.Clear();

            grid.ViewGrid.Columns["SP_ORGANIZATION"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            grid.ViewGrid.Columns["DATE"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            grid.ViewGrid.Columns["EMPLOYEE_ID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
        }

        /// <summary>
        /// Restores the saved layout first, then sets AllowEdit on the listed columns from
        /// configuration flags. The flags therefore override whatever the saved layout held for
        /// those columns.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            grid.ViewGrid.Columns["EMPLOYEE_ID_RES"].OptionsColumn.AllowEdit =
                IntConstants.Get(85948) != 0;
            grid.ViewGrid.Columns["FULL_NAME_RES"].OptionsColumn.AllowEdit =
                IntConstants.Get(85952) != 0;
            grid.ViewGrid.Columns["JOB_TITLE_ID"].OptionsColumn.AllowEdit =
                IntConstants.Get(85956) != 0;
            grid.ViewGrid.Columns["ORGANIZATION_ID"].OptionsColumn.AllowEdit =
                IntConstants.Get(85960) != 0;
            grid.ViewGrid.Columns["POSITION_ID"].OptionsColumn.AllowEdit =
                IntConstants.Get(85964) != 0;
            grid.ViewGrid.Columns["DATE"].OptionsColumn.AllowEdit =
                IntConstants.Get(85968) != 0;
            grid.ViewGrid.Columns["SHIFT_CODE"].OptionsColumn.AllowEdit =
                IntConstants.Get(85972) != 0;
            grid.ViewGrid.Columns["COME_TIME_SETTING"].OptionsColumn.AllowEdit =
                IntConstants.Get(85976) != 0;
            grid.ViewGrid.Columns["OUT_TIME_SETTING"].OptionsColumn.AllowEdit =
                IntConstants.Get(85980) != 0;
            grid.ViewGrid.Columns["COME_TIME_INOUT"].OptionsColumn.AllowEdit =
                IntConstants.Get(85984) != 0;
            grid.ViewGrid.Columns["OUT_TIME_INOUT"].OptionsColumn.AllowEdit =
                IntConstants.Get(85988) != 0;
            grid.ViewGrid.Columns["IN_SEQUENCE"].OptionsColumn.AllowEdit =
                IntConstants.Get(85992) != 0;
            grid.ViewGrid.Columns["OUT_USED"].OptionsColumn.AllowEdit =
                IntConstants.Get(85996) != 0;
            grid.ViewGrid.Columns["COME_LATE"].OptionsColumn.AllowEdit =
                IntConstants.Get(86000) != 0;
            grid.ViewGrid.Columns["COME_STATE"].OptionsColumn.AllowEdit =
                IntConstants.Get(86004) != 0;
            grid.ViewGrid.Columns["OUT_STATE"].OptionsColumn.AllowEdit =
                IntConstants.Get(86008) != 0;
        }

        /// <summary>
        /// After the base grid layout is saved, each menu item that is not a separator is saved
        /// under this form's Name: its visibility, width and position. A visible item records its
        /// index and a hidden item records 1. For example, a visible cmnuAdd_Fast at index 0 saves
        /// 0, and a hidden cmnuAdd saves 1.
        /// </summary>
        public override void SaveLayout(GARRERIAMain ftsmain)
        {
            base.SaveLayout(ftsmain);
            if (cmnuMenu != null)
            {
                ToolStripItem menuItem = null;
                for (int i = 0; i < cmnuMenu.Items.Count; i++)
                {
                    // Items are checked through grid.ContextMenuStrip but read from cmnuMenu,
                    // which relies on the constructor having made them the same menu.
                    if (grid.ContextMenuStrip.Items[i] as ToolStripSeparator == null)
                    {
                        menuItem = cmnuMenu.Items[i];
                        GARRERIAMain.GridManager.SaveLayout(Name, "Context", menuItem.Name, IntConstants.Get(86016) != 0, menuItem.Available, menuItem.Width, (menuItem.Available ? i : 1), 0, IntConstants.Get(86028) != 0, IntConstants.Get(86032) != 0, false, StringTable.Get(30919), string.Empty);
                    }
                }
                // AfterSaveLayout runs once, after every item has been passed to SaveLayout.
                GARRERIAMain.GridManager.AfterSaveLayout(Name);
            }
        }
        #endregion

        /// <summary>
        /// The HRM-specific resolver supplies the form types for dictionary edit-list and
        /// edit-detail screens. The shared resolver below supplies the plain list type.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }


        /// <summary>
        /// Requires a "to" date, then asks the data object to copy data up to that date. On success
        /// it shows the finish message. On failure it shows the error text returned by reference,
        /// or nothing if that text is empty.
        /// </summary>
        private void OnSumData(object sender, EventArgs e)
        {
            try
            {
                if (ccbExecuted_At_To.DateTime.EditValue == null)
                {
                    GARRERIAMessageBox.ShowErrorMessage("Chưa nhập Ngày bắt đầu tạo dữ liệu. Hãy chọn ngày bắt đầu tạo dữ liệu!");
                    return;
                }

                string error = string.Empty;

                if (_ObjReport.CopyData(Convert.ToDateTime(ccbExecuted_At_To.DateTime.EditValue), ref error))
                {
                    GARRERIAMessageBox.ShowInfoMessage("STYPE_FINISH");
                }
                else
                {
                    if (error != string.Empty)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(error);
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

        }

        private void OnCopyEmployee(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the multi-employee dialog with no starting selection and joins the ticked
        /// TABLE_CODE values with commas, for example "A,C". A non-empty list is passed to
        /// AddNewData, and its outcome is reported the same way as in OnSumData.
        /// </summary>
        private void OnAccep(object sender, EventArgs e)
        {

            try
            {
                string error = string.Empty;
                FrmSelectEmployeeAddUser_EditList frmSelProject =
                    new FrmSelectEmployeeAddUser_EditList(GARRERIAMain, SelectEmployeeAddUser.SELECT_MULTI_EMPLOYEE, error, "");
                DialogResult _Result = frmSelProject.ShowDialog(this);
                if (frmSelProject.DialogResult == DialogResult.OK)
                {
                    if (frmSelProject.TblResult != null)
                    {
                        if (frmSelProject.TblResult.Rows.Count > 0)
                        {
                            error = string.Empty;
                            foreach (DataRow s in frmSelProject.TblResult.Rows)
                            {
                                if (Convert.ToBoolean(s["Select"]))
                                {
                                    error += error == string.Empty ? s["TABLE_CODE"].ToString() : "," + s["TABLE_CODE"].ToString();
                                }
                            }
                            if (error != string.Empty)
                            {
                                string rs = string.Empty;

                                if (_ObjReport.AddNewData(error, ref rs))
                                {
                                    GARRERIAMessageBox.ShowInfoMessage("STYPE_FINISH");
                                }
                                else
                                {
                                    if (rs != string.Empty)
                                    {
                                        GARRERIAMessageBox.ShowErrorMessage(rs);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Because the data object already exists at this point, this takes LoadData's second
        /// branch and queries with the current field values.
        /// </summary>
        private void OnReloadData(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Clamps the chosen period to the server's current date, then copies its bounds into the
        /// range fields and limits both pickers to that period. The ReportPeriod item itself is
        /// changed, so the clamp stays until ShowDate reloads the list. For example, with the
        /// server date on the 20th, a period from the 1st to the 31st becomes the 1st to the 20th,
        /// and a period that starts later gets both bounds set to the 20th.
        /// </summary>
        private void OnChangedCombo(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (!_LockDateChange)
                {
                    var date = Functions.GetShortDateTimeServer(GARRERIAMain);
                    var itemSelected = (ReportPeriod)cbReportPeriod.ComboBox.SelectedItem;

                    if (itemSelected.DayEnd.CompareTo(date) > 0)
                    {
                        itemSelected.DayEnd = date;
                    }

                    if (itemSelected.DayStart.CompareTo(date) > 0)
                    {
                        itemSelected.DayStart = date;
                    }

                    reportOptionTwo = itemSelected.DayStart;
                    reportPeriodDate = itemSelected.DayEnd;

                    dtStartDate.DateTime.Properties.MaxValue = itemSelected.DayEnd;
                    dtStartDate.DateTime.Properties.MinValue = itemSelected.DayStart;
                    dtStartDate.DateTime.EditValue = reportOptionTwo;

                    dtEndDate.DateTime.Properties.MaxValue = itemSelected.DayEnd;
                    dtEndDate.DateTime.Properties.MinValue = itemSelected.DayStart;
                    dtEndDate.DateTime.EditValue = reportPeriodDate;
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs only when the end date actually changed. An end before the start is pushed back to
        /// the start. Convert.ToDateTime(null) returns DateTime.MinValue, so clearing the box also
        /// resets the end to the start, and an end of the 8th with a start of the 10th becomes the
        /// 10th.
        /// </summary>
        private void OnValidatedDayEnd(object sender, EventArgs e)
        {
            if (!_LockDateChange)
            {
                if (reportPeriodDate.CompareTo(Convert.ToDateTime(dtEndDate.DateTime.EditValue)) != 0)
                {
                    if (reportOptionTwo.CompareTo(Convert.ToDateTime(dtEndDate.DateTime.EditValue)) > 0)
                    {
                        reportPeriodDate = reportOptionTwo;
                        dtEndDate.DateTime.EditValue = reportOptionTwo;
                        return;
                    }
                    reportPeriodDate = Convert.ToDateTime(dtEndDate.DateTime.EditValue);
                }
            }
        }

        /// <summary>
        /// A new start date turns the range into one day. The end, the work date and the
        /// executed-at picker all take the new start. _DateWork reaches the data object as DateWork
        /// on the next load.
        /// </summary>
        private void OnValidatedDayStart(object sender, EventArgs e)
        {
            if (!_LockDateChange)
            {
                if (reportOptionTwo.CompareTo(Convert.ToDateTime(dtStartDate.DateTime.EditValue)) != 0)
                {
                    reportOptionTwo = Convert.ToDateTime(dtStartDate.DateTime.EditValue);
                    dtEndDate.DateTime.EditValue = reportOptionTwo;
                    reportPeriodDate = reportOptionTwo;
                    _DateWork = reportOptionTwo;
                    ccbExecuted_At.DateTime.EditValue = _DateWork;
                }
            }
        }

        /// <summary>
        /// Releases the designer components container, then the base form's resources.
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
        /// Creates the top-panel controls and the context menu and wires their events, with sizes,
        /// positions, flags and texts taken from IntConstants and StringTable. It also sets Name,
        /// which the constructor later extends. The menu items are added in the order cmnuAdd_Fast,
        /// cmnuAdd, separator, and these are the indexes SaveLayout records.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_Output_Kt_EditList));
            this.ccbExecuted_At = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtOrganization = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.ccbType = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdSumData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.ccbExecuted_At_To = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtFormName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdCopyEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdAccep = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmnuMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuAdd_Fast = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dtEndDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtStartDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cbReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdReload = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.cmnuMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = IntConstants.Get(86064) != 0;
            this.groupGrid.Location = new System.Drawing.Point(IntConstants.Get(86068), IntConstants.Get(86072));
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(86076), IntConstants.Get(86080));
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(IntConstants.Get(86084), IntConstants.Get(86088));
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(86092), IntConstants.Get(86096));
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(IntConstants.Get(86100), IntConstants.Get(86104));
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdReload);
            this.groupTop.Controls.Add(this.dtEndDate);
            this.groupTop.Controls.Add(this.dtStartDate);
            this.groupTop.Controls.Add(this.cbReportPeriod);
            this.groupTop.Controls.Add(this.cmdAccep);
            this.groupTop.Controls.Add(this.cmdCopyEmployee);
            this.groupTop.Controls.Add(this.cmdSumData);
            this.groupTop.Controls.Add(this.ccbType);
            this.groupTop.Controls.Add(this.ccbExecuted_At_To);
            this.groupTop.Controls.Add(this.ccbExecuted_At);
            this.groupTop.Controls.Add(this.txtFormName);
            this.groupTop.Controls.Add(this.txtOrganization);
            this.groupTop.Size = new System.Drawing.Size(IntConstants.Get(86108), IntConstants.Get(86112));
            // 
            // ccbExecuted_At
            // 
            this.ccbExecuted_At.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ccbExecuted_At.HelpText = "";
            this.ccbExecuted_At.IsChanged = IntConstants.Get(86116) != 0;
            this.ccbExecuted_At.LabelLength = IntConstants.Get(86120);
            this.ccbExecuted_At.LabelText = StringTable.Get(290082);
            this.ccbExecuted_At.Location = new System.Drawing.Point(IntConstants.Get(86124), IntConstants.Get(86128));
            this.ccbExecuted_At.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86132));
            this.ccbExecuted_At.Name = StringTable.Get(290109);
            this.ccbExecuted_At.Size = new System.Drawing.Size(IntConstants.Get(86136), IntConstants.Get(86140));
            this.ccbExecuted_At.TabIndex = IntConstants.Get(86144);
            this.ccbExecuted_At.Text = StringTable.Get(290082);
            // 
            // txtOrganization
            // 
            this.txtOrganization.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(86148);
            this.txtOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization.HelpText = "";
            this.txtOrganization.LabelLength = IntConstants.Get(86152);
            this.txtOrganization.LabelText = StringTable.Get(194956);
            this.txtOrganization.Location = new System.Drawing.Point(IntConstants.Get(86156), IntConstants.Get(86160));
            this.txtOrganization.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86164));
            this.txtOrganization.Name = StringTable.Get(290206);
            this.txtOrganization.Size = new System.Drawing.Size(IntConstants.Get(86168), IntConstants.Get(86172));
            this.txtOrganization.TabIndex = IntConstants.Get(86176);
            this.txtOrganization.Text = StringTable.Get(194956);
            // 
            // ccbType
            // 
            this.ccbType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ccbType.HelpText = "";
            this.ccbType.IsChanged = IntConstants.Get(86180) != 0;
            this.ccbType.LabelLength = IntConstants.Get(86184);
            this.ccbType.LabelText = StringTable.Get(303126);
            this.ccbType.Location = new System.Drawing.Point(IntConstants.Get(86188), IntConstants.Get(86192));
            this.ccbType.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86196));
            this.ccbType.Name = StringTable.Get(303147);
            this.ccbType.Size = new System.Drawing.Size(IntConstants.Get(86200), IntConstants.Get(86204));
            this.ccbType.TabIndex = IntConstants.Get(86208);
            this.ccbType.Text = StringTable.Get(303126);
            // 
            // cmdSumData
            // 
            this.cmdSumData.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(86212);
            this.cmdSumData.HelpText = "";
            this.cmdSumData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(303188))));
            this.cmdSumData.Location = new System.Drawing.Point(IntConstants.Get(86216), IntConstants.Get(86220));
            this.cmdSumData.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86224));
            this.cmdSumData.Name = StringTable.Get(303241);
            this.cmdSumData.Size = new System.Drawing.Size(IntConstants.Get(86228), IntConstants.Get(86232));
            this.cmdSumData.TabIndex = IntConstants.Get(86236);
            this.cmdSumData.Text = StringTable.Get(303256);
            this.cmdSumData.ToolTip = StringTable.Get(303265);
            this.cmdSumData.Click += new System.EventHandler(this.OnSumData);
            // 
            // ccbExecuted_At_To
            // 
            this.ccbExecuted_At_To.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(86240);
            this.ccbExecuted_At_To.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ccbExecuted_At_To.HelpText = "";
            this.ccbExecuted_At_To.IsChanged = IntConstants.Get(86244) != 0;
            this.ccbExecuted_At_To.LabelLength = IntConstants.Get(86248);
            this.ccbExecuted_At_To.LabelText = StringTable.Get(303326);
            this.ccbExecuted_At_To.Location = new System.Drawing.Point(IntConstants.Get(86252), IntConstants.Get(86256));
            this.ccbExecuted_At_To.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86260));
            this.ccbExecuted_At_To.Name = StringTable.Get(303345);
            this.ccbExecuted_At_To.Size = new System.Drawing.Size(IntConstants.Get(86264), IntConstants.Get(86268));
            this.ccbExecuted_At_To.TabIndex = IntConstants.Get(86272);
            this.ccbExecuted_At_To.Text = StringTable.Get(303326);
            // 
            // txtFormName
            // 
            this.txtFormName.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(86276);
            this.txtFormName.BackColor = System.Drawing.Color.Transparent;
            this.txtFormName.CharacterCasing = (System.Windows.Forms.CharacterCasing)IntConstants.Get(86280);
            this.txtFormName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFormName.HelpText = "";
            this.txtFormName.LabelLength = IntConstants.Get(86284);
            this.txtFormName.LabelText = StringTable.Get(303380);
            this.txtFormName.Location = new System.Drawing.Point(IntConstants.Get(86288), IntConstants.Get(86292));
            this.txtFormName.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86296));
            this.txtFormName.Name = StringTable.Get(303401);
            this.txtFormName.Size = new System.Drawing.Size(IntConstants.Get(86300), IntConstants.Get(86304));
            this.txtFormName.TabIndex = IntConstants.Get(86308);
            this.txtFormName.Text = StringTable.Get(303380);
            // 
            // cmdCopyEmployee
            // 
            this.cmdCopyEmployee.Anchor = (System.Windows.Forms.AnchorStyles)IntConstants.Get(86312);
            this.cmdCopyEmployee.HelpText = "";
            this.cmdCopyEmployee.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(303440))));
            this.cmdCopyEmployee.Location = new System.Drawing.Point(IntConstants.Get(86316), IntConstants.Get(86320));
            this.cmdCopyEmployee.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86324));
            this.cmdCopyEmployee.Name = StringTable.Get(303499);
            this.cmdCopyEmployee.Size = new System.Drawing.Size(IntConstants.Get(86328), IntConstants.Get(86332));
            this.cmdCopyEmployee.TabIndex = IntConstants.Get(86336);
            this.cmdCopyEmployee.Text = StringTable.Get(303520);
            this.cmdCopyEmployee.ToolTip = StringTable.Get(303549);
            this.cmdCopyEmployee.Click += new System.EventHandler(this.OnCopyEmployee);
            // 
            // cmdAccep
            // 
            this.cmdAccep.HelpText = "";
            this.cmdAccep.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(303624))));
            this.cmdAccep.Location = new System.Drawing.Point(IntConstants.Get(86340), IntConstants.Get(86344));
            this.cmdAccep.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86348));
            this.cmdAccep.Name = StringTable.Get(33415);
            this.cmdAccep.Size = new System.Drawing.Size(IntConstants.Get(86352), IntConstants.Get(86356));
            this.cmdAccep.TabIndex = IntConstants.Get(86360);
            this.cmdAccep.Text = StringTable.Get(303681);
            this.cmdAccep.ToolTip = StringTable.Get(303265);
            this.cmdAccep.Click += new System.EventHandler(this.OnAccep);
            // 
            // cmnuMenu
            // 
            this.cmnuMenu.ImageScalingSize = new System.Drawing.Size(IntConstants.Get(86364), IntConstants.Get(86368));
            this.cmnuMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuAdd_Fast,
            this.cmnuAdd,
            this.toolStripSeparator1});
            this.cmnuMenu.Name = StringTable.Get(26962);
            this.cmnuMenu.Size = new System.Drawing.Size(IntConstants.Get(86388), IntConstants.Get(86392));
            // 
            // cmnuAdd_Fast
            // 
            this.cmnuAdd_Fast.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(302005))));
            this.cmnuAdd_Fast.Name = StringTable.Get(298098);
            this.cmnuAdd_Fast.Size = new System.Drawing.Size(IntConstants.Get(86396), IntConstants.Get(86400));
            this.cmnuAdd_Fast.Text = StringTable.Get(298123);
            this.cmnuAdd_Fast.Click += new System.EventHandler(this.ContextMenu_Click);
            // 
            // cmnuAdd
            // 
            this.cmnuAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(290726))));
            this.cmnuAdd.Name = StringTable.Get(289471);
            this.cmnuAdd.Size = new System.Drawing.Size(IntConstants.Get(86404), IntConstants.Get(86408));
            this.cmnuAdd.Text = StringTable.Get(298158);
            this.cmnuAdd.Click += new System.EventHandler(this.ContextMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.Get(201203);
            this.toolStripSeparator1.Size = new System.Drawing.Size(IntConstants.Get(86412), IntConstants.Get(86416));
            // 
            // dtEndDate
            // 
            this.dtEndDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtEndDate.HelpText = "";
            this.dtEndDate.IsChanged = IntConstants.Get(86420) != 0;
            this.dtEndDate.LabelLength = IntConstants.Get(86424);
            this.dtEndDate.LabelText = StringTable.Get(188441);
            this.dtEndDate.Location = new System.Drawing.Point(IntConstants.Get(86428), IntConstants.Get(86432));
            this.dtEndDate.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86436), IntConstants.Get(86440), IntConstants.Get(86444), IntConstants.Get(86448));
            this.dtEndDate.Name = StringTable.Get(1497);
            this.dtEndDate.Size = new System.Drawing.Size(IntConstants.Get(86452), IntConstants.Get(86456));
            this.dtEndDate.TabIndex = IntConstants.Get(86460);
            this.dtEndDate.Text = StringTable.Get(188441);
            this.dtEndDate.Validated += new System.EventHandler(this.OnValidatedDayEnd);
            // 
            // dtStartDate
            // 
            this.dtStartDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtStartDate.HelpText = "";
            this.dtStartDate.IsChanged = IntConstants.Get(86464) != 0;
            this.dtStartDate.LabelLength = IntConstants.Get(86468);
            this.dtStartDate.LabelText = StringTable.Get(188424);
            this.dtStartDate.Location = new System.Drawing.Point(IntConstants.Get(86472), IntConstants.Get(86476));
            this.dtStartDate.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86480), IntConstants.Get(86484), IntConstants.Get(86488), IntConstants.Get(86492));
            this.dtStartDate.Name = StringTable.Get(1541);
            this.dtStartDate.Size = new System.Drawing.Size(IntConstants.Get(86496), IntConstants.Get(86500));
            this.dtStartDate.TabIndex = IntConstants.Get(86504);
            this.dtStartDate.Text = StringTable.Get(188424);
            this.dtStartDate.Validated += new System.EventHandler(this.OnValidatedDayStart);
            // 
            // cbReportPeriod
            // 
            this.cbReportPeriod.HelpText = "";
            this.cbReportPeriod.LabelLength = IntConstants.Get(86508);
            this.cbReportPeriod.LabelText = StringTable.Get(303698);
            this.cbReportPeriod.Location = new System.Drawing.Point(IntConstants.Get(86512), IntConstants.Get(86516));
            this.cbReportPeriod.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86520), IntConstants.Get(86524), IntConstants.Get(86528), IntConstants.Get(86532));
            this.cbReportPeriod.Name = StringTable.Get(11292);
            this.cbReportPeriod.Size = new System.Drawing.Size(IntConstants.Get(86536), IntConstants.Get(86540));
            this.cbReportPeriod.TabIndex = IntConstants.Get(86544);
            this.cbReportPeriod.Text = StringTable.Get(303698);
            this.cbReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnChangedCombo);
            // 
            // cmdReload
            // 
            this.cmdReload.Appearance.Options.UseTextOptions = IntConstants.Get(86548) != 0;
            this.cmdReload.Appearance.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(86552);
            this.cmdReload.HelpText = "";
            this.cmdReload.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(31153))));
            this.cmdReload.Location = new System.Drawing.Point(IntConstants.Get(86556), IntConstants.Get(86560));
            this.cmdReload.Margin = new System.Windows.Forms.Padding(IntConstants.Get(86564));
            this.cmdReload.Name = StringTable.Get(31214);
            this.cmdReload.Size = new System.Drawing.Size(IntConstants.Get(86568), IntConstants.Get(86572));
            this.cmdReload.TabIndex = IntConstants.Get(86576);
            this.cmdReload.Text = StringTable.Get(301028);
            this.cmdReload.Click += new System.EventHandler(this.OnReloadData);
            // 
            // FrmPr_Item_Output_Kt_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(86580), IntConstants.FloatResources(86584));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)IntConstants.Get(86588);
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(86592), IntConstants.Get(86596));
            this.Name = StringTable.Get(303721);
            this.Text = StringTable.Get(303721);
            this.Controls.SetChildIndex(this.groupTop, IntConstants.Get(86600));
            this.Controls.SetChildIndex(this.groupBox, IntConstants.Get(86604));
            this.Controls.SetChildIndex(this.groupGrid, IntConstants.Get(86608));
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(86612) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(IntConstants.Get(86616) != 0);
            this.cmnuMenu.ResumeLayout(IntConstants.Get(86620) != 0);
            this.ResumeLayout(IntConstants.Get(86624) != 0);
        }
    }
}
