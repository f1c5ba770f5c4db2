/*
 * Shows an editable grid of employee absence records limited to a start/end date range, and keeps
 * derived values in each row current as cells change. The constructor that takes GARRERIAMain
 * fills the period combo, configures the grid, calls LoadData and applies the saved layout.
 * Choosing a period only copies its dates into mDay_Start, mDay_End and the two date editors. Rows
 * are read again only when LoadData runs or Find is clicked. Either path passes the range to the
 * data object as Start_day/End_day and as the @Start_Day/@End_Day entries of ParaSQL. Cell edits
 * and lookups first commit the value to the row, then call static calculation methods of
 * Hr_Employee_Absence_Without_Leave on that DataRow. Printing collects the employee IDs of
 * selected rows and opens a print form with them.
 */
namespace GARRERIA.HRMUI.HR
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.ShareBusiness.HR;
    using GARRERIA.HRMBusiness.HR;
    using GARRERIA.HRMUI.Systems;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Summary description for FrmHr_Employee_Absence_Without_Leave_EditList.
    /// </summary>
    public class FrmHr_Employee_Absence_Without_Leave_EditList : FrmDataEditList
    {
        #region Control
        /// <summary>
        /// InitializeComponent as shown never assigns this container, so Dispose skips it while it
        /// stays null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Period selector. InitData fills it with the ReportPeriod list, and its ComboChange event
        /// is wired to cboDateRange_Change.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom mCkb_Time = null;
        /// <summary>
        /// Editor for the range end. cboDateRange_Change and LoadData write it; the Find handler
        /// and the private LoadData overload read it back.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom mTxt_End_Day = null;
        /// <summary>
        /// Editor for the range start, written and read by the same methods as the end editor.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom mTxt_Start_Day = null;
        /// <summary>
        /// Its Click handler reloads rows for the dates currently in the two editors.
        /// </summary>
        private GARRERIAButton mBtn_Find;
        #endregion
        #region Data
        /// <summary>
        /// Typed handle to the same object as the base DataObject; LoadData assigns both together.
        /// While this is null, LoadData only creates the object and runs no query.
        /// </summary>
        private Hr_Employee_Absence_Without_Leave money_Hr_Employee_Absence_Without_Leave;      
        public DateTime mDay_Start = DateTime.Today;
        public DateTime mDay_End=DateTime.Today;
        #endregion
        #region  Init and define function
        /// <summary>
        /// Builds the controls only. The data object, period list, grid configuration and layout
        /// are set up by the GARRERIAMain constructor.
        /// </summary>
        public FrmHr_Employee_Absence_Without_Leave_EditList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run first, because InitData fills mCkb_Time and LoadData writes
        /// to the date editors, and both controls are created there.
        /// </summary>
        public FrmHr_Employee_Absence_Without_Leave_EditList(GARRERIAMain ftsmain)
            :base(ftsmain)
        {       
            mDay_Start=DateTime.Today;
            mDay_End=DateTime.Today;
            InitializeComponent();
            // Footer text box and group panel visibility come from the session control settings.
            ShowTextFooter = SessionProperties.ControlProperty.ShowTextbox;
            ShowGroupPanel = SessionProperties.ControlProperty.ShowGroupPanel;
            // Fills the period combo and selects index 3. mDay_Start and mDay_End change only if
            // that selection raises ComboChange and so runs cboDateRange_Change.
            InitData(mDay_Start, mDay_End);
            ConfigGrid();
            // If the data object has not been created yet, this call only creates it and queries
            // nothing.
            LoadData();
            this.LoadLayout();
        }
        /// <summary>
        /// Works in two stages: the first call with no data object creates it and returns; later
        /// calls push the range into the editors and the data object and then query.
        /// </summary>
        public override void LoadData()
        {

            // The early return means that creating the object never triggers a query.
            if (this.money_Hr_Employee_Absence_Without_Leave == null)
            {
                DataObject = new Hr_Employee_Absence_Without_Leave(GARRERIAMain, SessionProperties.IsDesignMode);
                money_Hr_Employee_Absence_Without_Leave = (Hr_Employee_Absence_Without_Leave)DataObject;
                return;
            }
            // Keeps the editors showing the exact range about to be queried.
            mTxt_Start_Day.DateTime.EditValue = mDay_Start;
            mTxt_End_Day.DateTime.EditValue =mDay_End;
            money_Hr_Employee_Absence_Without_Leave.Start_day = mDay_Start;
            money_Hr_Employee_Absence_Without_Leave.End_day =mDay_End;

            // An empty FormName means the parameters were never built. Because FormName is set
            // inside this block, it runs once per data object. Later calls keep the existing
            // Hashtable and do not refresh @Start_Day/@End_Day here; the private LoadData overload
            // updates them instead.
            if (money_Hr_Employee_Absence_Without_Leave.FormName == string.Empty)
            {
                money_Hr_Employee_Absence_Without_Leave.FormName = this.Name;
                money_Hr_Employee_Absence_Without_Leave.ParaSQL = new Hashtable();
                // The start is sent as that day at "00:00:00.000", and the end as the end day at
                // "23:59:00.000". A start and end on the same day therefore cover that day from
                // midnight to 23:59.
                money_Hr_Employee_Absence_Without_Leave.ParaSQL.Add("@Start_Day", mDay_Start.ToString("yyyy-MM-dd 00:00:00.000"));
                money_Hr_Employee_Absence_Without_Leave.ParaSQL.Add("@End_Day", mDay_End.ToString("yyyy-MM-dd 23:59:00.000"));
            }
            // Queries with the Start_day/End_day properties and the ParaSQL entries set above.
            money_Hr_Employee_Absence_Without_Leave.LoadData();
        }

        /// <summary>
        /// Builds the grid from the data object's DataSet and table, then picks an editor for each
        /// field. Text columns get the update and insert permission flags for the screen
        /// Hr_Employee_Absence_Without_Leave.FORM_NAME. Lookup columns get only the update flag.
        /// Date columns pass two empty strings, and check columns take no permission. BindData
        /// comes last, after every column is set, so a new field belongs above it.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // The CHECK field gets a check box in its column header as well as in the cells.
            grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("CHECK"));
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE),SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("DEPARTMENT_ID"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE));
            // SEX is shown as a multi-column combo filled from Hr_Employee_Sex.GetEmployeeSexList.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("SEX"),Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_START"),"","");
            grid.SetDateColumn(DataObject.GetFieldInfo("DAY_END"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTIFICATION_NO"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE),SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTIFICATION_DAY"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_OFF_DAY"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_LEAVING"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS_PAY_METHOD"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_LEAVE_PAY_NP"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_ABSENCE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_PAY"), "", "");
            // Lookup cells raise GridTextBoxLookup. There, DAY_LEAVE_START and DAY_LEAVE_END
            // trigger recalculation; this column falls to the default case, which does nothing.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("TYPE_DAY_LEAVE_DESC"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("DAY_LEAVE_START"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("DAY_LEAVE_END"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE));
            grid.SetTextColumn(DataObject.GetFieldInfo("DAYS_DESC"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("YEAR_LEAVE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("DAYS_LEAVE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            // The five notification flags are plain check columns and take no permission
            // arguments.
            grid.SetCheckColumn(DataObject.GetFieldInfo("CHECK_NOTIFICATION_NP"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CHECK_NOTIFICATION_MTKL"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CHECK_NOTIFICATION_PK"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CHECK_NOTIFICATION_SM"));
            grid.SetCheckColumn(DataObject.GetFieldInfo("CHECK_NOTIFICATION_TV"));
            grid.SetTextColumn(DataObject.GetFieldInfo("AYEAR_INCOME_LEAVE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("AYEAR_USE_LEAVE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("AYEAR_IN_LEAVE_LAST"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("DAY_LEAVE_REMAIN"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("INCOME_LEAVE_START"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_DAY_BEGIN"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_DAY_COST"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_DAY_CURRENT"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_DAY_REMAINING"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetDateColumn(DataObject.GetFieldInfo("NOTIFICATION_CREATED_DATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_SEND"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("DATE_RETURN"), "", "");
            grid.SetCheckColumn(DataObject.GetFieldInfo("RESIGN"));
            grid.SetTextColumn(DataObject.GetFieldInfo("RESIGN_NOTE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("TITLE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            // The field info is requested under the key "A.LINE_MANAGER", prefix included.
            grid.SetTextColumn(DataObject.GetFieldInfo("A.LINE_MANAGER"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("MARKET_GROUP"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL_1"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL_2"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL_3"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEVEL_4"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LOCATION_NAME"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("COMPANY_EMAIL"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("STATUS"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("BEGIN_PAY"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("CHECK_WORKING_MONTH"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_BEFORE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("ANNUAL_LEAVE_BALANCE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_BALANCE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_IN_YEAR"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_OVERTIME"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("DLEAVE_TEMPORARY"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("DLEAVE_WORK"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_WORKING"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTIFICATION"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetDateColumn(DataObject.GetFieldInfo("CREATION_DATE"), "", "");
            grid.SetDateColumn(DataObject.GetFieldInfo("GENERATION_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_BY"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_USER_ID"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("CREATED_TRANG"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("STATION_CREATED"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("STATION_MODIFIED"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("MODIFIED_USER_ID"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("MODIFIED_TRANG"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("MODIFIED_BY"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetDateColumn(DataObject.GetFieldInfo("MODIFIED_DATE"), "", "");
            grid.SetTextColumn(DataObject.GetFieldInfo("NOTES"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("LEAVE_DAY_PERIODIC"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            grid.SetTextColumn(DataObject.GetFieldInfo("TYPE_LEAVE"), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_UPDATE), SessionPrivate.GetPermissonByScreen(Hr_Employee_Absence_Without_Leave.FORM_NAME,C_Base.A_INSERT));
            // Binds the data only after all column editors are configured.
            grid.BindData();

        }

        /// <summary>
        /// Prints only the rows whose Selected column is 1. Their trimmed EMPLOYEE_ID values are
        /// joined into one string, and the print form opens only when at least one row is selected.
        /// </summary>
        public override void PrintRecord()
        {
            // Moves focus from the grid to the toolbar before the table is read.
            bool ok1 = ToolBar.Focus();
            String strID = string.Empty;
            // The view covers the whole DataTable, not just the visible grid rows, so its filter
            // applies to every loaded row.
            DataView myDataView = new DataView(DataObject.DataTable);
            myDataView.RowFilter = "Selected = 1";
            String empID = string.Empty;
            foreach (DataRowView myDataRow in myDataView)
            {
                empID = myDataRow["EMPLOYEE_ID"].ToString().Trim();
                // IDs are trimmed and joined with GARRERIAConstant.SqlSeparators and no leading
                // separator. For example, the ticked employees "A " and "B" give "A" + separator +
                // "B".
                strID = (strID.Length > 0) ? strID + GARRERIAConstant.SqlSeparators + empID : empID;
            }
            // With no selected rows, strID stays empty and no print form opens.
            if (strID.Length > 0)
            {
                // The print form receives the joined ID string and is shown modally.
                DialogResult dialog = new FrmHr_Employee_Absence_Without_Leave_Print(GARRERIAMain, strID).ShowDialog();
            }
        }

        /// <summary>
        /// Handles a lookup from a grid cell text box. The column name is upper-cased, so matching
        /// ignores case. ProcessLookupColumn gets a list of lookup fields and a list of row
        /// columns. The row's derived values are then recomputed from the updated DataRow. Only
        /// GARRERIAException is caught here; any other exception reaches the caller.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                string column = ncol.FieldName.ToUpper();

                switch (column)
                {
                    // Once an employee is picked, the looked-up fields are copied into the row.
                    // The notification number and off-day status are then recalculated, and
                    // RefreshData redraws the grid so the copied values show. This is the only
                    // case that refreshes.
                    case "EMPLOYEE_ID":
                        bool ok = ProcessLookupColumn(sendgrid, textbox, GARRERIAConstant.strEmptyValue, "", nrow, ncol,
                                                                 new string[] { "T1.DAY_LEAVE_AVAILABLE","-T2.EMPLOYEE_NAME","-T2.DEPARTMENT_ID","-T2.SEX","-T2.BIRTH_DATE","-T2.BEGIN_APPLY_WORK","-T2.CONTRACT_BEGIN","-T2.CONTRACT_BEGIN_P", "-T2.SCHEDULE_ID"},
                                                                 new string[] { "EMPLOYEE_ID", "DAY_LEAVE_AVAILABLE","EMPLOYEE_NAME", "DEPARTMENT_ID", "SEX", "BIRTH_DATE","BEGIN_APPLY_WORK", "CONTRACT_BEGIN", "CONTRACT_BEGIN_P", "SCHEDULE_ID" });
                        Hr_Employee_Absence_Without_Leave.CalculateNotification_No(sendgrid.ViewGrid.GetDataRow(nrow));
                        Hr_Employee_Absence_Without_Leave.CalculateStatus_Off_Day(sendgrid.ViewGrid.GetDataRow(nrow));
                        sendgrid.ViewGrid.RefreshData();
                        break;

                    // After the start lookup, the notification day is recalculated first, then the
                    // off-day status from the updated row.
                    case "DAY_LEAVE_START":
                        bool ok1 = ProcessLookupColumn(sendgrid, textbox, GARRERIAConstant.strEmptyValue, "", nrow, ncol,
                                                                 new string[] { "-DAY_LEAVE" }, 
                                                                 new string[] { "EMPLOYEE_ID"});
                        Hr_Employee_Absence_Without_Leave.CalculateNotification_Day(sendgrid.ViewGrid.GetDataRow(nrow));
                        Hr_Employee_Absence_Without_Leave.CalculateStatus_Off_Day(sendgrid.ViewGrid.GetDataRow(nrow));
                        break;
                    // After the end lookup, the number of leave days is recalculated first, then
                    // the off-day status.
                    case "DAY_LEAVE_END":
                        bool ok2 = ProcessLookupColumn(sendgrid, textbox, GARRERIAConstant.strEmptyValue, "", nrow, ncol,
                                                                 new string[] { "-DAY_LEAVE" },
                                                                 new string[] { "EMPLOYEE_ID" });
                        Hr_Employee_Absence_Without_Leave.CalculateDaysLeave(sendgrid.ViewGrid.GetDataRow(nrow));
                        Hr_Employee_Absence_Without_Leave.CalculateStatus_Off_Day(sendgrid.ViewGrid.GetDataRow(nrow));
                        break;
                    // Lookups in any other column leave the row unchanged.
                    default:
                        break;

                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Gan nhom cac bang ma>dic
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the dictionary list form type for a table name through the shared UI
            // resolver.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            // The edit-detail form type comes from the HRM resolver, not the shared one used by
            // GetFrmDicList.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Runs when a grid cell editor validates. It writes the new value into the row, ends the
        /// binding edit and the data object edit, and only then runs calculations, so they read the
        /// committed value. Nothing happens when no column is focused or the row handle is
        /// negative, as it is for the grid's new-item or group rows. Both GARRERIAException and
        /// other exceptions go to the exception manager.
        /// </summary>
        public override void GridValidatingCell(DevExpress.XtraGrid.Views.Grid.GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            
            try
            {
                if (gridview.FocusedColumn != null)
                {
                    if (gridview.FocusedRowHandle >= 0)
                    {
                        DevExpress.XtraGrid.Columns.GridColumn gridcolumn = gridview.FocusedColumn;
                        int nrow = gridview.FocusedRowHandle;
                        ((GARRERIADataGrid)gridview.GridControl).SetValue(nrow, gridcolumn.FieldName, e.Value);
                        // Ends the pending edit on the binding for this DataSet and table before
                        // the data object's own EndEdit.
                        BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                        DataObject.EndEdit();
                        string column = gridcolumn.FieldName.ToUpper();
                        switch (column)
                        {
                            case "EMPLOYEE_ID":
                                // A typed-in employee ID triggers the same two recalculations as
                                // an employee lookup, but without RefreshData.
                                Hr_Employee_Absence_Without_Leave.CalculateNotification_No(grid.ViewGrid.GetDataRow(nrow));
                                Hr_Employee_Absence_Without_Leave.CalculateStatus_Off_Day(grid.ViewGrid.GetDataRow(nrow));
                                break;
                            case "NOTIFICATION_DAY":
                                // Editing the notification day recalculates that day and then the
                                // off-day status.
                                Hr_Employee_Absence_Without_Leave.CalculateNotification_Day(grid.ViewGrid.GetDataRow(nrow));
                                Hr_Employee_Absence_Without_Leave.CalculateStatus_Off_Day(grid.ViewGrid.GetDataRow(nrow));
                                break;

                            case "DAY_LEAVE_START":
                                // Editing DAY_LEAVE_START recalculates the number of leave days
                                // and then the off-day status.
                                Hr_Employee_Absence_Without_Leave.CalculateDaysLeave(grid.ViewGrid.GetDataRow(nrow));
                                Hr_Employee_Absence_Without_Leave.CalculateStatus_Off_Day(grid.ViewGrid.GetDataRow(nrow));
                                break;

                            default:
                                // Every other column still recalculates the off-day status, except
                                // DAY_START and DAY_END, which leave the row as it is.
                                if (!column.Equals("DAY_START") &&  !column.Equals("DAY_END"))
                                {
                                    Hr_Employee_Absence_Without_Leave.CalculateStatus_Off_Day(grid.ViewGrid.GetDataRow(nrow));
                                }                           
                                break;
                        }
                    }
                }
            }
            catch (GARRERIAException exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
            catch (Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion
        /// <summary>
        /// The base layout is restored first, then the Print toolbar button is hidden; PrintRecord
        /// stays overridden but has no button here.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            base.ToolBar.PrintVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
        #region  Init Value
        /// <summary>
        /// Fills the period combo from the report period list and preselects the entry at index 3.
        /// </summary>
        private void InitData(DateTime txmtu, DateTime txmdu)
        {
            // Periods come from ReportPeriod.LoadReportPeriod for the current main object.
            ArrayList ds = ReportPeriod.LoadReportPeriod(GARRERIAMain);
            mCkb_Time.Set(ds);
            // Index 3 needs at least four periods in the list.
            mCkb_Time.ComboBox.SelectedIndex = 3;
        }

        /// <summary>
        /// Copies the chosen period's DayStart and DayEnd into the range fields and editors. No
        /// query runs here; rows change only on Find or LoadData.
        /// </summary>
        private void cboDateRange_Change(object sender, GARRERIA.Base.Controls.ComboChangedEventArgs e)
        {
            try
            {
                try
                {
                    ReportPeriod period = (ReportPeriod)mCkb_Time.ComboBox.SelectedItem;
                    mDay_Start = period.DayStart;
                    mDay_End = period.DayEnd;
                    mTxt_Start_Day.DateTime.EditValue = mDay_Start;
                    mTxt_End_Day.DateTime.EditValue = mDay_End;
                }
                catch (GARRERIAException exception)
                {
                    GARRERIAMain.ExceptionManager.ProcessException(exception);
                }
            }
            catch (GARRERIAException exception2)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exception2);
            }
        }
        private void LoadData(bool isUpdate,DateTime timeFrOM,DateTime timeTo)
        {
            try
            {
                this.money_Hr_Employee_Absence_Without_Leave.Start_day = Convert.ToDateTime(mTxt_Start_Day.DateTime.EditValue);
                this.money_Hr_Employee_Absence_Without_Leave.End_day = Convert.ToDateTime(mTxt_End_Day.DateTime.EditValue);
                // ParaSQL exists only after the public LoadData has run its FormName block. Until
                // then, only Start_day and End_day reach the data object.
                if (money_Hr_Employee_Absence_Without_Leave.ParaSQL != null)
                {
                    money_Hr_Employee_Absence_Without_Leave.ParaSQL["@Start_Day"] = mDay_Start.ToString("yyyy-MM-dd 00:00:00.000");
                    money_Hr_Employee_Absence_Without_Leave.ParaSQL["@End_Day"] = mDay_End.ToString("yyyy-MM-dd 23:59:00.000");
                }
                money_Hr_Employee_Absence_Without_Leave.LoadData();
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }
        }

        /// <summary>
        /// Copies the editor values into the range fields before reloading, because the LoadData
        /// overload builds its parameters from those fields. Convert.ToDateTime turns a null editor
        /// value into DateTime.MinValue.
        /// </summary>
        private void  mBtn_Find_Click(object sender, EventArgs e)
        {
            mDay_Start = Convert.ToDateTime(mTxt_Start_Day.DateTime.EditValue);
            mDay_End = Convert.ToDateTime(mTxt_End_Day.DateTime.EditValue);
            LoadData(true, mDay_Start, mDay_End);
        }
        #endregion
        #region Place Build Control
        /// <summary>
        /// Clean any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region Code generated by the Windows Form Designer
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Absence_Without_Leave_EditList));
            this.mCkb_Time = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.mTxt_Start_Day = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.mTxt_End_Day = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.mBtn_Find = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 128);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(0);
            this.groupGrid.Size = new System.Drawing.Size(967, 475);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 100);
            this.groupBox.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.groupBox.Size = new System.Drawing.Size(967, 28);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(967, 103);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.mBtn_Find);
            this.groupTop.Controls.Add(this.mCkb_Time);
            this.groupTop.Controls.Add(this.mTxt_Start_Day);
            this.groupTop.Controls.Add(this.mTxt_End_Day);
            this.groupTop.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.groupTop.Size = new System.Drawing.Size(967, 100);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(967, 475);
            this.grid.TabIndex = 0;
            // 
            // mCkb_Time
            // 
            this.mCkb_Time.BackColor = System.Drawing.Color.Transparent;
            this.mCkb_Time.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCkb_Time.HelpText = "";
            this.mCkb_Time.LabelText = "Consolidate";
            this.mCkb_Time.Location = new System.Drawing.Point(3, 3);
            this.mCkb_Time.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mCkb_Time.Name = "mCkb_Time";
            this.mCkb_Time.Size = new System.Drawing.Size(280, 32);
            this.mCkb_Time.TabIndex = 0;
            this.mCkb_Time.Text = "Consolidate";
            this.mCkb_Time.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDateRange_Change);
            // 
            // mTxt_Start_Day
            // 
            this.mTxt_Start_Day.BackColor = System.Drawing.Color.Transparent;
            this.mTxt_Start_Day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mTxt_Start_Day.HelpText = "";
            this.mTxt_Start_Day.IsChanged = false;
            this.mTxt_Start_Day.LabelText = "Start Day";
            this.mTxt_Start_Day.Location = new System.Drawing.Point(3, 38);
            this.mTxt_Start_Day.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mTxt_Start_Day.Name = "mTxt_Start_Day";
            this.mTxt_Start_Day.Size = new System.Drawing.Size(300, 28);
            this.mTxt_Start_Day.TabIndex = 1;
            this.mTxt_Start_Day.Text = "Start Day";
            // 
            // mTxt_End_Day
            // 
            this.mTxt_End_Day.BackColor = System.Drawing.Color.Transparent;
            this.mTxt_End_Day.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.mTxt_End_Day.HelpText = "";
            this.mTxt_End_Day.IsChanged = false;
            this.mTxt_End_Day.LabelText = "End Day";
            this.mTxt_End_Day.Location = new System.Drawing.Point(3, 69);
            this.mTxt_End_Day.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mTxt_End_Day.Name = "mTxt_End_Day";
            this.mTxt_End_Day.Size = new System.Drawing.Size(300, 28);
            this.mTxt_End_Day.TabIndex = 2;
            this.mTxt_End_Day.Text = "End Day";
            // 
            // mBtn_Find
            // 
            this.mBtn_Find.HelpText = "";
            this.mBtn_Find.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("mBtn_Find.Image")));
            this.mBtn_Find.Location = new System.Drawing.Point(306, 65);
            this.mBtn_Find.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.mBtn_Find.Name = "mBtn_Find";
            this.mBtn_Find.ShowToolTips = false;
            this.mBtn_Find.Size = new System.Drawing.Size(55, 32);
            this.mBtn_Find.TabIndex = 3;
            this.mBtn_Find.Text = "&Find";
            this.mBtn_Find.Click += new System.EventHandler(this.mBtn_Find_Click);
            // 
            // FrmHr_Employee_Absence_Without_Leave_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(967, 603);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmHr_Employee_Absence_Without_Leave_EditList";
            this.Text = "FrmHr_Employee_Absence_Without_Leave_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
