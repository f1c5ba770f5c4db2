/*
 * Lists asset records in a grid and lets the user narrow them by a date range on the asset start
 * date, by one asset number, and by the user's organization. The data constructors set the table
 * name, then load the data, build the field list and grid columns, set up the controls and run the
 * first filter, and finally check view rights. The period combo, both date editors and form
 * activation each run Filter again, and Filter rebuilds the SQL and reloads the shared DataSet and
 * DataTable. When linkIssue is true the grid gets an editable check column and a Select button.
 * The button copies the checked rows into tblIssueTran and closes the form, so a caller reads
 * tblIssueTran after the form closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.ASSET_V2
{
    /// <summary>
    /// Form tra cứu danh sách tài sản
    /// </summary>
    public class FrmHr_Inv_Asset_Listing : FrmBase2Listing
    {
        #region ******** BIẾN ********

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Empty until the Select button is clicked. Each click replaces it with a fresh clone of
        /// DataTable's schema that holds only the checked rows.
        /// </summary>
        public DataTable tblIssueTran = new DataTable();

        /// <summary>
        /// Set only by the six-argument constructor and false otherwise. BindGrid reads it to add
        /// the LINKCHECK column, and SetControls reads it to decide editing and whether the bottom
        /// group is shown.
        /// </summary>
        bool linkIssue;
        #endregion

        #region ******** KHỞI ĐỘNG ********

        /// <summary>
        /// Hàm dựng mặc định
        /// </summary>
        public FrmHr_Inv_Asset_Listing()
        {
            // Builds the controls only. No data is loaded, Name gets no suffix and no security
            // check runs.
            InitializeComponent();
        }

        /// <summary>
        /// Hàm dựng cho Form tra cứu
        /// </summary>
        /// <param name="ftsmain">Truyền đối tượng hệ thống chung vào Form</param>
        /// <param name="hrinvassetmanager">Truyền vào đối tượng quản lý tài sản</param>
        /// <param name="tran_class">Truyền vào loại giao dịch</param>
        /// <param name="tran_id">Truyền vào mã giao dịch</param>
        public FrmHr_Inv_Asset_Listing(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.ASSET_V2.Hr_Inv_Asset_Manager hrinvassetmanager, string tran_class, string tran_id, bool Dialog)
            : base(ftsmain, hrinvassetmanager, tran_class, tran_id, Dialog)
        {
            // Must run first, because SetControls and Filter read cboPeriod, dtpDateFrom and
            // dtpDateTo. linkIssue keeps its default of false here, so the grid has no check
            // column and the Select group is hidden.
            InitializeComponent();

            // Set before LoadData, because the list query, the DataSet table lookups and the field
            // lookups all use TableName.
            TableName = HrConstants.TABLE_HR_INV_ASSET;
            // SetControls passes Name to GridManager.LoadColumnInfo, so a non-empty tran_id makes
            // it a separate key: the upper-cased form name, then HrConstants.KEY, then the id.
            if (!string.IsNullOrEmpty(tran_id))
                Name = Name.ToUpper() + HrConstants.KEY + tran_id;
            // The order matters. LoadData creates DataSet and DataTable, LoadFields fills the list
            // that BindGrid's GetFieldInfo calls read, and BindGrid creates the grid from DataSet.
            // SetControls may set the date editors, and Filter then unboxes their values as
            // DateTime.
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            Filter();
            // The rights check runs after the form has been fully loaded and filtered, for both an
            // empty and a given tran_id.
            if (string.IsNullOrEmpty(tran_id))
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING,
            MIRORIAFunctionCollection.VIEW_HR_INV_ASSET_LISTING, DataAction.ViewAction, DataAction.ExecuteAction);
            else
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING,
               MIRORIAFunctionCollection.VIEW_HR_INV_ASSET_LISTING, DataAction.ViewAction, DataAction.ExecuteAction);
        }
        /// <summary>
        /// Same start-up sequence as the five-argument constructor, but it also takes linkIssue,
        /// which turns on row selection for the caller.
        /// </summary>
        public FrmHr_Inv_Asset_Listing(GARRERIAMain ftsmain, GARRERIA.HRMBusiness.ASSET_V2.Hr_Inv_Asset_Manager hrinvassetmanager, string tran_class, string tran_id, bool linkIssue, bool Dialog)
        : base(ftsmain, hrinvassetmanager, tran_class, tran_id, Dialog)
        {
            InitializeComponent();

            // Must be assigned before BindGrid and SetControls run below, because both branch on
            // it.
            this.linkIssue = linkIssue;
            TableName = HrConstants.TABLE_HR_INV_ASSET;
            if (!string.IsNullOrEmpty(tran_id))
                Name = Name.ToUpper() + HrConstants.KEY + tran_id;
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
            Filter();
            if (string.IsNullOrEmpty(tran_id))
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING,
            MIRORIAFunctionCollection.VIEW_HR_INV_ASSET_LISTING, DataAction.ViewAction, DataAction.ExecuteAction);
            else
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HR_INV_ASSET_LISTING,
               MIRORIAFunctionCollection.VIEW_HR_INV_ASSET_LISTING, DataAction.ViewAction, DataAction.ExecuteAction);
        }

        /// <summary>
        /// Hiển thị Layout các chức năng
        /// </summary>
        /// <param name="ftsmain">Đối tượng hệ thống chung</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, and then the New button's visibility is overridden. An
            // empty Tran_Id or FIND mode hides it. Otherwise it is shown and the form opens
            // maximized. A null Tran_Id is not equal to string.Empty, so it reaches the else
            // branch unless Mode is FIND.
            base.LoadLayout(ftsmain);
            if (Tran_Id == string.Empty || (Mode == FindMode.FIND))
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>Thiết lập các nút điều khiển</summary>
        public void SetControls()
        {
            // Fills the period combo from ReportPeriod.LoadReportPeriod and selects its first
            // entry.
            System.Collections.ArrayList accYearArray = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(GARRERIAMain, false);
            cboPeriod.Set(accYearArray);
            cboPeriod.ComboBox.SelectedIndex = 0;

            // For the SaleBalance tran id the range is the current year's first to last day.
            // AddYears(0) leaves both dates unchanged.
            if (Tran_Id == GARRERIA.ShareBusiness.Acc.TranIDType.SaleBalance)
            {
                dtpDateFrom.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear.AddYears(0);
                dtpDateTo.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear.AddYears(0);
            }
            else
            {
                // Convert.ToBoolean returns false for a null system variable, so the year range is
                // then skipped. Without MANAGE, the date editors keep whatever value they already
                // hold.
                if (Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIA.ShareBusiness.Acc.GARRERIASystemVarsCollection.MANAGE]))
                {
                    dtpDateFrom.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                    dtpDateTo.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
                }
            }
            // In link mode the bottom group with the Select button is shown and the view is made
            // editable. Every column is then locked except LINKCHECK, which is matched
            // case-insensitively through ToUpper, so the user can only tick rows.
            if (linkIssue)
            {
                groupBottom.Visible = true;
                grid.ViewGrid.OptionsBehavior.Editable = true;
                foreach(GridColumn gridColumn in grid.ViewGrid.Columns)
                {
                    GARRERIAGridColumnInfo gridColumnInfo = GARRERIAMain.GridManager.LoadColumnInfo(Name, HrConstants.TABLE_HR_INV_ASSET_ALLOCATION, gridColumn.FieldName);
                    if (gridColumn.FieldName.ToUpper().Equals("LINKCHECK"))
                    {
                        gridColumn.OptionsColumn.AllowEdit = true;
                    }
                    else
                    {
                        gridColumn.OptionsColumn.AllowEdit = false;
                    }
                }
            }
            else
                groupBottom.Visible = false;
        }

        /// <summary>Load dữ liệu tài sản</summary>
        public override void LoadData()
        {
            // A new DataSet is created on each call, so tables from an earlier load are dropped.
            // The list comes from the stored procedure named by SP_HR_INV_ASSET_LIST, with
            // TableName passed as a quoted argument, and is loaded into a table of that name.
            DataSet = new DataSet();
            SqlQuery = HrConstants.SP_HR_INV_ASSET_LIST + " '" + TableName + "'";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Without an ObjectManager, the four related asset tables are loaded through
            // TableManager, each keyed by @Static_Asset_Code.
            if (ObjectManager == null)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET, GARRERIA.Base.HRM.HrConstants.SP_HR_INV_ASSET_GETBYKEY, "@Static_Asset_Code");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_INFO, GARRERIA.Base.HRM.HrConstants.SP_HR_INV_ASSET_INFO_GETBYKEY, "@Static_Asset_Code");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_HISTORY, GARRERIA.Base.HRM.HrConstants.SP_HR_INV_ASSET_HISTORY_GETBYKEY, "@Static_Asset_Code");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_ATTACH, GARRERIA.Base.HRM.HrConstants.SP_HR_INV_ASSET_ATTACH_GETBYKEY, "@Static_Asset_Code");
            }
            else
            {
                // With a manager, DataTable.Copy adds independent copies of its tables, so changes
                // in this listing do not reach the manager's own tables.
                DataSet.Tables.Add(ObjectManager.GetDm(GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET).Copy());
                DataSet.Tables.Add(ObjectManager.GetDm(GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_INFO).Copy());
                DataSet.Tables.Add(ObjectManager.GetDm(GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_HISTORY).Copy());
                DataSet.Tables.Add(ObjectManager.GetDm(GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_ATTACH).Copy());

            }
            // Any single quote in Tran_Class is doubled so the value stays inside the SQL literal,
            // and a null becomes an empty string. For example, a class of X'Y is sent as
            // '@Tran_Class='X''Y''.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HrConstants.TABLE_F_VERSION, Procedure.F_SYS_VERSION_GETVERSION
                , "@Tran_Class='" + (Tran_Class ?? string.Empty).Replace("'", "''") + "'");

        }

        /// <summary>
        /// Load thông tin các cột trên lưới
        /// </summary>
        public override void LoadFields()
        {
            // Builds a new field list on every call. BindGrid looks entries up by column name
            // through GetFieldInfo, so a column configured there depends on what is registered
            // here.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_NO, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_EMPLOYEE_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_EMPLOYEE_NAME, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ORGANIZATIONID, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_GROUP_ASSETID, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ASSET_NAME, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_START_DATE, System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_UNIT, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_OWNER, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ISSUEORDER_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ISSUE_OBJECT_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ISSUE_OBJECT_NAME, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_MODEL, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_OUTSIDE_PROPERTIE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_QUANTITY, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_IMPORTORDER_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_SUPPLIER_ITEM_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_DESCRIPTION, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_MANUFACTURER, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_COUNTRY, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_WARRANTY, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_WARRANTY_START_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_WARRANTY_END_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_USE_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_MAINTENANCE_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CANCEL_PAY_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_FALL_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_FALL_TYPE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CANCEL_PAY_NUMBER, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_RETIRE_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_HAS_REPORT, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_TECHNICAL_STANDARD_KIT, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_HAS_MONITOR_CCTool, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_HAS_USER_COMPUTER, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_NOTE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_AVAILABLE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_QUALITY, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_MONITOR_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_COST, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_MOUSE_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_KEYBOARD_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CHARGING_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ORIGINAL_COST, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_INITTIAL_COST, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_YEAR_USED, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_COST_REMAINING, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_REAL_YEAR_USED, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_FALL_DESC, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_FALL_TYPE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CANCEL_PAY_NUMBER, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_RETIRE_DATE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CODE, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_USER_CREATED, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_DATE_CREATED, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_USER_MODIFIED, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_DATE_MODIFIED, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_INFO_ITEMID, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_INFO_ITEMNAME, System.Data.DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_INFO_VALUE, System.Data.DbType.AnsiString, true));
        }

        /// <summary>
        /// Khởi tạo lưới dữ liệu
        /// </summary>
        public override void BindGrid()
        {
           
            // Decimal places for numeric columns come from system variables.
            // SoLuongDecimalDigitsNumberFormat is used for COST, DonGiaDecimalDigitsNumberFormat
            // for the original and initial cost, TyLeDecimalDigitsNumberFormat for the year-used
            // columns, and ThanhRenbevanDecimalDigitsNumberFormat for remaining cost and similar
            // amounts.
            int SoLuongDecimalDigitsNumberFormat = GARRERIAMain.SystemVars[GARRERIA.Base.HRM.FTSHRMSystemVarsCollection.FORMATCOLUMN_SOLUONG_DigitsNumberFormat].ToInt();
            int DonGiaDecimalDigitsNumberFormat = GARRERIAMain.SystemVars[GARRERIA.Base.HRM.FTSHRMSystemVarsCollection.FORMATCOLUMN_DONGIA_DigitsNumberFormat].ToInt();
            int ThanhRenbevanDecimalDigitsNumberFormat = GARRERIAMain.SystemVars[GARRERIA.Base.HRM.FTSHRMSystemVarsCollection.FORMATCOLUMN_THANHTIEN_DigitsNumberFormat].ToInt();
            int TyLeDecimalDigitsNumberFormat = GARRERIAMain.SystemVars[GARRERIA.Base.HRM.FTSHRMSystemVarsCollection.FORMATCOLUMN_TYLE_DigitsNumberFormat].ToInt();

            // The grid has to be created from DataSet and DataTable before any Set*Column call. It
            // is bound only after all the columns have been configured.
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_NO),false,true);

            if (linkIssue)
            {
                // The check column exists only in link mode. SetControls later makes it the only
                // editable column, and the Select button reads its value on each row.
                grid.SetCheckColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_LINKCHECK));
            }
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ORGANIZATIONID),true,true);
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_GROUP_ASSETID));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ASSET_NAME));
            grid.SetDateColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_START_DATE), "", "");
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ISSUEORDER_CODE));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ISSUE_OBJECT_CODE));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ISSUE_OBJECT_NAME));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_QUANTITY), false, false);
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_IMPORTORDER_CODE));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_SUPPLIER_ITEM_CODE));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_MODEL));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_OUTSIDE_PROPERTIE));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_EMPLOYEE_CODE));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_EMPLOYEE_CODE));
            // Columns given 0 decimals are shown as whole numbers.
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_HAS_REPORT), 0);
            grid.SetLookupTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_HAS_MONITOR_CCTool));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_HAS_USER_COMPUTER), false, false);
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_NOTE));
            grid.SetLookupTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_AVAILABLE));
            grid.SetTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_TECHNICAL_STANDARD_KIT));
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_COST), SoLuongDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ORIGINAL_COST), DonGiaDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_INITTIAL_COST), DonGiaDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_YEAR_USED), TyLeDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_COST_REMAINING), ThanhRenbevanDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_REAL_YEAR_USED), TyLeDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_FALL_DESC), ThanhRenbevanDecimalDigitsNumberFormat);
            grid.SetLookupTextColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_FALL_TYPE));
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CANCEL_PAY_NUMBER), 0);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_RETIRE_DATE), TyLeDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CODE), ThanhRenbevanDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_CANCEL_PAY_DATE), TyLeDecimalDigitsNumberFormat);
            grid.SetNumberColumn(GetFieldInfo(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_FALL_DATE), ThanhRenbevanDecimalDigitsNumberFormat);
            // Binds only after every column setup is done, and then recomputes the footer
            // summaries for the loaded rows.
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Lọc dữ liệu từ thời gian, ngày ... đến
        /// </summary>
        public override void Filter()
        {

            // Clears the current rows first, so the reload below does not keep rows from the
            // previous range.
            DataTable.Clear();
            // Both ends of the range are inclusive on START_DATE. EditValue is unboxed to
            // DateTime, so a null in either editor throws here. Filter has no handler of its own,
            // so this reaches the caller.
            SqlQuery = "SELECT A.* FROM " + TableName + " A WHERE A." + GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_START_DATE + " >= " +
            Functions.ParseDate((DateTime)dtpDateFrom.DateTime.EditValue) + " AND A." + GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_START_DATE + " <= " +
            Functions.ParseDate((DateTime)dtpDateTo.DateTime.EditValue);
            // A null Tran_Id is not equal to string.Empty, so it also enters this branch and
            // becomes Asset_No=''. Quotes in the id are doubled so it stays one SQL literal.
            if (Tran_Id != string.Empty)
                SqlQuery = SqlQuery + " AND A.Asset_No='" + (Tran_Id ?? string.Empty).Replace("'", "''") + "'";

            // The organization restriction applies only in multi-organization mode and only when
            // the user has an OrganizationID. The IN list comes from
            // Dm_Organization.GetOrganizationFilter, which is given the DataSet's attach table.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                    SqlQuery = SqlQuery + " AND A.OrganizationID IN " + GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables[GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_ATTACH]);
            }
            // Sorting by asset number keeps the row order stable across reloads.
            SqlQuery += " ORDER BY A." + GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_NO;

            // Reloads into the table named TableName in DataSet and points DataTable at it again,
            // so the grid and the footer summaries reflect the new query.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            grid.ViewGrid.UpdateSummary();
        }

        #endregion

        #region ******** CÁC HÀM VÀ FUNCTION ********

        /// <summary>
        /// Left empty, so calls that open a single record do nothing in this listing.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
        }

        /// <summary>
        /// RefreshList errors are handed to ExceptionManager rather than escaping the grid event.
        /// </summary>
        private void grid_OnUpdateRecords(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (System.Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Left empty, so a call to create a new record does nothing here, whatever the New
        /// button's visibility.
        /// </summary>
        public override void NewTransaction()
        {
        }

        /// <summary>
        /// Lọc lại dữ liệu khi form được kích hoạt
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            // Every activation runs the full filter query, so returning from another form shows
            // current data. base.OnActivated is not called, so the form's Activated event is not
            // raised.
            Filter();
        }

        /// <summary>
        /// Xóa transaction
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            // Deletion needs a Yes from the user. A separate asset manager is built for tranid and
            // loaded by key, and DeleteData runs only if its first object's table has rows, that
            // is, only if the key still matches a record. After a delete, Filter reloads the grid.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.HR_AREYOUSUREYOUWANTODELETE)
                == DialogResult.Yes)
            {
                GARRERIA.HRMBusiness.ASSET_V2.Hr_Inv_Asset_Manager hrInvAssetManager = new GARRERIA.HRMBusiness.ASSET_V2.Hr_Inv_Asset_Manager(GARRERIAMain, tranid);
                hrInvAssetManager.LoadRecordWithPrkey(key);
                if (hrInvAssetManager.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    hrInvAssetManager.DeleteData();
                    Filter();
                }
                // The manager is disposed whether or not a row was found.
                hrInvAssetManager.Dispose();
            }
        }
        
        /// <summary>
        /// Thiết lập giá trị cho mỗi cột trên footer
        /// </summary>
        public override void SetTextFooter()
        {
            try
            {
                // The footer depends on the current column. COST sums the asset table,
                // ORIGINAL_COST sums the history table, the issue-order column sums the info table
                // and VALUE sums the attach table, each for the current cell value. Any other
                // column clears the footer. The name is upper-cased, so the issue-order branch
                // matches only when that constant is upper case. A null CurrentCellValue throws at
                // ToString and ends in the catch below.
                string strColumnName = grid.CurrentColumnName.ToUpper();
                string CurrentCellValue = grid.CurrentCellValue.ToString();
                if (strColumnName.Equals("COST"))
                {
                    grid.SetTextFooter(GARRERIAMain.TableManager.SumGroup(DataSet.Tables[HrConstants.TABLE_HR_INV_ASSET],
                    HrConstants.TABLE_HR_INV_ASSET, CurrentCellValue));
                }
                else if (strColumnName.Equals("ORIGINAL_COST"))
                {
                    grid.SetTextFooter(GARRERIAMain.TableManager.SumGroup(DataSet.Tables[HrConstants.TABLE_HR_INV_ASSET_HISTORY],
                    HrConstants.TABLE_HR_INV_ASSET_HISTORY, CurrentCellValue));
                }
                else if (strColumnName.Equals(GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_ISSUEORDER_CODE))
                {
                    grid.SetTextFooter(GARRERIAMain.TableManager.SumGroup(DataSet.Tables[GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_INFO],
                    GARRERIA.ShareBusiness.HRM.HrConstants.TABLE_HR_INV_ASSET_INFO, CurrentCellValue));
                }
                else if (strColumnName.Equals("VALUE"))
                {
                    grid.SetTextFooter(GARRERIAMain.TableManager.SumGroup(DataSet.Tables[HrConstants.TABLE_HR_INV_ASSET_ATTACH],
                    HrConstants.TABLE_HR_INV_ASSET_ATTACH, CurrentCellValue));
                }
                else
                    grid.SetTextFooter(string.Empty);

                // Repaints the grid so the new footer text shows.
                grid.Refresh();
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Gán form dic list
        /// </summary>
        /// <param name="tablename">Truyền vào biến chứa tên của bảng</param>
        /// <returns>Trả về kiểu Type của Dic list</returns>
        public override Type GetFrmDicList(string tablename)
        {
            // Takes the dictionary list form type for a table name from the shared UI lookup,
            // GetTypeDic.GetTypeList.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Gán form dic editdetail
        /// </summary>
        /// <param name="tablename">Truyền vào biến chứa tên của bảng</param>
        /// <returns>Trả về kiểu Type của Dic editdetail</returns>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            // Takes the edit-detail form type from GetTypeHRMDic, which is a different lookup from
            // the one GetFrmDicList uses.
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Xác định vị trí, hiển thị cột
        /// </summary>
        protected override void LayoutGrid()
        {
            // The base layout runs first, then the organization column is placed at visible index
            // 1 in multi-organization mode and at index 2 otherwise.
            base.LayoutGrid();
           
            if (GARRERIAMain.IsMultiOrganization)
            {
                grid.ViewGrid.Columns[HrConstants.COL_HR_INV_ASSET_ORGANIZATIONID].VisibleIndex = 1;
            }
            else
            {
                grid.ViewGrid.Columns[HrConstants.COL_HR_INV_ASSET_ORGANIZATIONID].VisibleIndex = 2;
            }

        }

        /// <summary>
        /// A period choice sets both dates before one Filter call, so the query always uses the
        /// matching start and end pair. Nothing happens when no item is selected, and any error
        /// goes to ExceptionManager.
        /// </summary>
        private void cboPeriod_ComboChange(object objSender, ComboChangedEventArgs nea)
        {
            try
            {
                if (cboPeriod != null)
                {
                    if (cboPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        ReportPeriod s = (ReportPeriod)cboPeriod.ComboBox.SelectedItem;
                        dtpDateFrom.DateTime.EditValue = s.DayStart;
                        dtpDateTo.DateTime.EditValue = s.DayEnd;
                        Filter();
                    }
                }
            }
            catch (System.Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Reloads only when the editor reports a change, so tabbing through without editing does
        /// not run the query again.
        /// </summary>
        private void dtpDateFrom_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (dtpDateFrom.IsChanged)
                {
                    Filter();
                }
            }
            catch (System.Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Same rule as for the from-date editor: the query runs again only if IsChanged is true on
        /// leaving.
        /// </summary>
        private void dtpDateTo_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (dtpDateTo.IsChanged)
                {
                    Filter();
                }
            }
            catch (System.Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        /// <summary>
        /// Clone copies only the schema, and then each row whose LINKCHECK converts to 1 is copied
        /// by ItemArray. A true value also passes, because Convert.ToInt16(true) is 1. A DBNull
        /// check value makes Convert.ToInt16 throw InvalidCastException, which is caught, so the
        /// form then stays open. On success Close ends the dialog, leaving tblIssueTran for the
        /// caller.
        /// </summary>
        private void garreriaButton1_Click(object sender, EventArgs e)
        {
            try
            {
                tblIssueTran = DataTable.Clone();
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (Convert.ToInt16(dr[GARRERIA.ShareBusiness.HRM.HrConstants.COL_HR_INV_ASSET_LINKCHECK]) == 1)
                    {
                        DataRow newdr = tblIssueTran.NewRow();
                        newdr.ItemArray = dr.ItemArray;
                        tblIssueTran.Rows.Add(newdr);
                    }
                }
                Close();
            }
            catch (GARRERIAException ftse)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftse);
            }
            catch (System.Exception exc)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }

        #endregion

        #region ******** HỦY BỎ VÀ XÓA ********

        /// <summary>
        /// Xóa bộ nhớ đối tượng gọi nó
        /// </summary>
        /// <param name="disposing">Giá trị kiểu bool</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, while the base form is
            // always disposed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Its selection sets both date editors and then runs Filter.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        /// <summary>
        /// Lower bound of the START_DATE filter. Leaving it after a change runs Filter.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom dtpDateFrom;
        /// <summary>
        /// Upper bound of the START_DATE filter, handled the same way as the from-date editor.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIADateCom dtpDateTo;
        /// <summary>
        /// The Select button. It sits in groupBottom, which SetControls shows only in link mode.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton garreriaButton1;

        /// <summary>
        /// Places the period combo and both date editors in the top groupControl and the Select
        /// button in groupBottom. It wires ComboChange, both Leave events and Click, and resizes
        /// panels inherited from the base form. Each BeginInit and SuspendLayout is paired with an
        /// EndInit and ResumeLayout at the end, so layout is computed once after all properties are
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dtpDateFrom = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpDateTo = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.Controls.Add(this.cboPeriod);
            this.groupControl.Controls.Add(this.dtpDateFrom);
            this.groupControl.Controls.Add(this.dtpDateTo);
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupControl.Size = new System.Drawing.Size(1008, 44);
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.toolbar.Size = new System.Drawing.Size(1008, 33);
            // 
            // groupGrid
            // 
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupGrid.Size = new System.Drawing.Size(1008, 480);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palMain.Size = new System.Drawing.Size(1008, 600);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(0, 44);
            this.palFill.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.palFill.Size = new System.Drawing.Size(1008, 480);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.garreriaButton1);
            this.groupBottom.Location = new System.Drawing.Point(0, 524);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBottom.Size = new System.Drawing.Size(1008, 43);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(1008, 44);
            // 
            // palLeft
            // 
            this.palLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palLeft.Location = new System.Drawing.Point(0, 0);
            this.palLeft.Size = new System.Drawing.Size(0, 480);
            // 
            // cboPeriod
            // 
            this.cboPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelLength = 60;
            this.cboPeriod.LabelText = "Period";
            this.cboPeriod.Location = new System.Drawing.Point(10, 10);
            this.cboPeriod.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(260, 24);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Period";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // dtpDateFrom
            // 
            this.dtpDateFrom.BackColor = System.Drawing.Color.Transparent;
            this.dtpDateFrom.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDateFrom.HelpText = "";
            this.dtpDateFrom.IsChanged = false;
            this.dtpDateFrom.LabelLength = 70;
            this.dtpDateFrom.LabelText = "From date";
            this.dtpDateFrom.Location = new System.Drawing.Point(290, 10);
            this.dtpDateFrom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpDateFrom.Name = "dtpDateFrom";
            this.dtpDateFrom.Size = new System.Drawing.Size(200, 24);
            this.dtpDateFrom.TabIndex = 1;
            this.dtpDateFrom.Text = "From date";
            this.dtpDateFrom.Leave += new System.EventHandler(this.dtpDateFrom_Leave);
            // 
            // dtpDateTo
            // 
            this.dtpDateTo.BackColor = System.Drawing.Color.Transparent;
            this.dtpDateTo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpDateTo.HelpText = "";
            this.dtpDateTo.IsChanged = false;
            this.dtpDateTo.LabelLength = 70;
            this.dtpDateTo.LabelText = "To date";
            this.dtpDateTo.Location = new System.Drawing.Point(510, 10);
            this.dtpDateTo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.Size = new System.Drawing.Size(200, 24);
            this.dtpDateTo.TabIndex = 2;
            this.dtpDateTo.Text = "To date";
            this.dtpDateTo.Leave += new System.EventHandler(this.dtpDateTo_Leave);
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Location = new System.Drawing.Point(10, 8);
            this.garreriaButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(100, 28);
            this.garreriaButton1.TabIndex = 0;
            this.garreriaButton1.Text = "Select";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton1_Click);
            // 
            // FrmHr_Inv_Asset_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 600);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmHr_Inv_Asset_Listing";
            this.Text = "FrmHr_Inv_Asset_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}
