/*
 * Shows a grid of Hr_Maintenance_Assets rows inside a FrmBase2Listing shell and opens the
 * FrmHr_Maintenance_Assets detail form to view, edit or create a record. The full constructor runs
 * a fixed chain: LoadData fills DataSet with the asset table and lookup tables, LoadFields lists
 * the columns, BindGrid builds grid columns over those tables, and then the layout and filter
 * controls are set up. Filter reloads the asset table from the date range and the status combo. It
 * runs after each detail dialog closes, after a delete and whenever the form is activated, so the
 * grid follows changes made elsewhere. DataSet, DataTable and SqlQuery are base state that these
 * methods overwrite in turn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMBusiness.ASM;
using GARRERIA.HRMUI.Systems;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    public class FrmHr_Maintenance_Assets_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Set in the constructor from a constant only when a non-empty tran_id is given.
        /// LoadTransaction reads it to choose which constant flag becomes the detail form's last
        /// constructor argument.
        /// </summary>
        bool _isRecordNeedDelete = false;

        /// <summary>
        /// Holds the row whose Prkey matched the key last passed to LoadTransaction. When no row
        /// matches, it keeps its previous value, or null.
        /// </summary>
        private DataRow dr_Edit;

        private System.ComponentModel.IContainer components = null;
        private GARRERIASingleComboCom cboReportPeriodFilter;
        private GARRERIADateCom dteFromDateFilter;
        private GARRERIADateCom dteToDateFilter;
        private GARRERIAButton btnFilter;
        private GARRERIAComboCom cboStatusFilter;

        /// <summary>
        /// Builds only the controls and loads no data or grid. The full setup is in the constructor
        /// that takes the manager.
        /// </summary>
        public FrmHr_Maintenance_Assets_Listing()
        {
            InitializeComponent();
        }

        public FrmHr_Maintenance_Assets_Listing(GARRERIAMain ftsmain, Hr_Maintenance_Assets_Manager hr_maintenance_assets_manager, string tran_class, string tran_id, Boolean Dialog)
            : base(ftsmain, hr_maintenance_assets_manager, tran_class, tran_id, Dialog)
        {
            InitializeComponent();
            // TableName must be set before LoadData, LoadFields and BindGrid, because they all key
            // tables and field lookups on it.
            TableName = "Hr_Maintenance_Assets";
            // A null or empty tran_id skips this block and leaves Name and the flag unchanged.
            // Otherwise Name becomes its upper-cased value followed by a StringTable text and then
            // tran_id.
            if (tran_id != null)
            {
                if (!tran_id.Equals(string.Empty))
                {
                    Name = Name.ToUpper() + StringTable.Get(6469) + tran_id;
                    _isRecordNeedDelete = IntConstants.Get(745216) != 0;
                }
            }
            // The order matters. BindGrid needs the DataSet and lookup tables from LoadData and
            // the field infos from LoadFields. InitControl then fills the filter combos and dates
            // that Filter later reads.
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            InitControl();
        }

        /// <summary>
        /// Runs the base layout and then shows the New button. It also shows Edit when a tran id is
        /// set and the form is not in FIND mode. A constant decides whether the filter panel is
        /// visible.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (Tran_Id.Equals(string.Empty) || Mode == FindMode.FIND)
            {
                toolbar.NewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.NewVisible = BarItemVisibility.Always;
                toolbar.EditVisible = BarItemVisibility.Always;
            }
            groupControl.Visible = IntConstants.Get(744588) != 0;
        }

        /// <summary>
        /// Rebuilds the field list from scratch, looking each entry up by table, column and DbType.
        /// BindGrid fetches these entries by the same names through GetFieldInfo.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Info", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Code", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Purchase_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Plate_No", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Trademark_Id", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Status_Id", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Begin_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "End_Date", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Asset_Model_Id", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Id", DbType.Decimal, true));
            // This column, and the one two lines down, is named through a StringTable entry rather
            // than a literal. BindGrid uses the same entries, so both places must keep the same
            // ids.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(2319262), DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ordinal", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.Get(2319942), DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Remark", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Creator", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Last_Modifier", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Prkey", DbType.Guid, true));
        }

        /// <summary>
        /// Replaces DataSet with a new one and loads the asset table with a query built from
        /// StringTable text around TableName. It then adds the Branch, Department, trademark and
        /// model lookup tables to the same DataSet.
        /// </summary>
        public override void LoadData()
        {
            DataSet = new DataSet();
            SqlQuery = StringTable.Get(454862) + TableName + StringTable.Get(959594);
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            // DataTable must point at the table inside DataSet, because grid.CreateGrid and Filter
            // both work on DataSet.Tables[TableName].
            DataTable = DataSet.Tables[TableName];
            // BindGrid reaches these lookup tables by name through DataSet.Tables, so the names
            // passed here must match those lookups.
            var tblBranch = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Branch", StringTable.Get(55709), StringTable.Get(55744));
            var tblDepartment = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Department", StringTable.Get(979386), StringTable.Get(122949));
            var tblTrademark = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Maintenance_Assets_Trademark", StringTable.Get(2320002), StringTable.Get(8117));
            var tblAssetModel = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Maintenance_Assets_Model", StringTable.Get(973680), StringTable.Get(8117));
        }

        /// <summary>
        /// Creates columns over the loaded table and then binds them. Combo columns map stored ids
        /// to display names from the lookup tables; for example, a Department_Id value shows the
        /// matching Department_Name.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataSet, DataTable, TableName);
            grid.SetTextColumn(GetFieldInfo("Asset_Info"), false, false);
            grid.SetTextColumn(GetFieldInfo("Asset_Code"), true, false);
            grid.SetTextColumn(GetFieldInfo("Asset_Name"), true, false);
            grid.SetDateColumn(GetFieldInfo("Purchase_Date"), "", "");
            grid.SetTextColumn(GetFieldInfo("Plate_No"), false, false);
            grid.SetComboMultiColumn(GetFieldInfo("Trademark_Id"), DataSet.Tables["Hr_Maintenance_Assets_Trademark"], "Trademark_Name", "Trademark_Id", ComboComType.NameOnly);
            // The asset status choices come from Hr_Rotation_Asset_Status, not from a table in
            // DataSet.
            grid.SetComboMultiColumn(GetFieldInfo("Asset_Status_Id"), Hr_Rotation_Asset_Status.GetRotationAssetStatus(GARRERIAMain));
            grid.SetDateColumn(GetFieldInfo("Begin_Date"), "", "");
            grid.SetDateColumn(GetFieldInfo("End_Date"), "", "");
            grid.SetComboMultiColumn(GetFieldInfo("Asset_Model_Id"), DataSet.Tables["Hr_Maintenance_Assets_Model"], "Asset_Model_Name", "Asset_Model_Id", ComboComType.NameOnly);
            grid.SetComboMultiColumn(GetFieldInfo("Department_Id"), DataSet.Tables["Department"], "Department_Name", "Department_Id", ComboComType.NameOnly);
            // This StringTable-named column uses the same Department lookup as Department_Id.
            grid.SetComboMultiColumn(GetFieldInfo(StringTable.Get(2319262)), DataSet.Tables["Department"], "Department_Name", "Department_Id", ComboComType.NameOnly);
            grid.SetNumberColumn(GetFieldInfo("Ordinal"));
            grid.SetNumberColumn(GetFieldInfo(StringTable.Get(2319942)));
            grid.SetTextColumn(GetFieldInfo("Remark"), true, false);
            grid.SetTextColumn(GetFieldInfo("Creator"), false, false);
            grid.SetTextColumn(GetFieldInfo("Last_Modifier"), false, false);
            grid.SetTextColumn(GetFieldInfo("Prkey"), false, false);

            // BindData runs only after every column is configured, and UpdateSummary then
            // recomputes the grid summaries.
            grid.BindData();
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Empties the asset table and reloads it with one of two queries. When a status is chosen,
        /// the status id is sent as a Decimal parameter and both date bounds, formatted by
        /// Functions.ParseDate, are joined into the SQL text. With no status, only the dates are
        /// used. The pieces are concatenated in array order, so their order must not change.
        /// </summary>
        public override void Filter()
        {
            // Clearing first keeps rows from an earlier range out of the table once the new load
            // fills it.
            DataTable.Clear();
            // EditValue must not be null here. A blank selection, after Trim, takes the no-status
            // branch.
            var statusId = cboStatusFilter.ComboBox.EditValue.ToString().Trim();
            if (!string.IsNullOrEmpty(statusId))
            {
                string[] s = new string[8];
                s[0] = StringTable.Get(454862);
                s[1] = TableName;
                s[2] = StringTable.Get(2320099);
                s[3] = GARRERIAMain.BuildParameterName("Asset_Status_Id");
                s[4] = StringTable.Get(2320162);
                s[5] = Functions.ParseDate(dteFromDateFilter.DateTime.EditValue);
                s[6] = StringTable.Get(639683);
                s[7] = Functions.ParseDate(dteToDateFilter.DateTime.EditValue);
                SqlQuery = string.Concat(s);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
                // statusId is text at this point and is handed over as the value of a Decimal
                // parameter.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Asset_Status_Id", DbType.Decimal, statusId);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                string[] s = new string[6];
                s[0] = StringTable.Get(454862);
                s[1] = TableName;
                s[2] = StringTable.Get(2320199);
                s[3] = Functions.ParseDate(dteFromDateFilter.DateTime.EditValue);
                s[4] = StringTable.Get(639683);
                s[5] = Functions.ParseDate(dteToDateFilter.DateTime.EditValue);
                SqlQuery = string.Concat(s);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Fills the status and report period combos and selects the first period. The date range
        /// is set to the current year when the FromStartOfYear system variable parses as true, and
        /// to the current month otherwise; for example, on any day the month range runs from that
        /// month's first day to its last.
        /// </summary>
        private void InitControl()
        {
            cboStatusFilter.Set(GARRERIA.HRMBusiness.ASM.Hr_Maintenance_Status.GetMaintenanceStatus(GARRERIAMain));
            var list = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboReportPeriodFilter.Set(list);
            // If selecting index 0 raises ComboChange, the date assignments below still run
            // afterwards and replace that period's range.
            cboReportPeriodFilter.ComboBox.SelectedIndex = 0;
            if (Functions.ParseBoolean(GARRERIAMain.SystemVars.GetSystemVar("FromStartOfYear")))
            {
                dteFromDateFilter.DateTime.EditValue = GARRERIAMain.DayStartOfCurrentYear;
                dteToDateFilter.DateTime.EditValue = GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                dteFromDateFilter.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                dteToDateFilter.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }
        }

        /// <summary>
        /// Stores the row whose Prkey matches key in dr_Edit, comparing their string forms. It then
        /// opens the detail form on key as a modal dialog and calls Filter afterwards so any edits
        /// show. key must be a boxed Guid, or the cast throws.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            foreach (DataRow dr in DataSet.Tables["Hr_Maintenance_Assets"].Rows)
            {
                if (key.ToString().Equals(dr["Prkey"].ToString()))
                {
                    this.dr_Edit = dr;
                    break;
                }
            }

            if (_isRecordNeedDelete)
            {
                // The two branches differ only in the constant that becomes the detail form's
                // final boolean argument.
                FrmHr_Maintenance_Assets frm = new FrmHr_Maintenance_Assets(GARRERIAMain, StringTable.Get(158781), (Guid)key, IntConstants.Get(744924) != 0);
                frm.UpdateInfo();
                DialogResult rs = frm.ShowDialog();
            }
            else
            {
                FrmHr_Maintenance_Assets frm = new FrmHr_Maintenance_Assets(GARRERIAMain, StringTable.Get(158781), (Guid)key, IntConstants.Get(744928) != 0);
                frm.UpdateInfo();
                DialogResult rs = frm.ShowDialog();
            }
            Filter();
        }

        /// <summary>
        /// Does nothing when Tran_Id is empty. Otherwise it opens the detail form as a new record,
        /// waits for it to close, and refreshes the grid whatever the dialog result.
        /// </summary>
        public override void NewTransaction()
        {
            if (!Tran_Id.Equals(string.Empty))
            {
                FrmHr_Maintenance_Assets frm = new FrmHr_Maintenance_Assets(GARRERIAMain, StringTable.Get(158781), StringTable.Get(158781));
                frm.NewRecord();
                DialogResult rs = frm.ShowDialog();
                Filter();
            }
        }

        public override void DeleteTransaction(string tranid, object key)
        {
            // Deletes only after a Yes answer. The record is loaded by Prkey into a fresh manager
            // and deleted only if the object-list entry chosen by a constant holds a row. A key
            // that is already gone therefore deletes nothing and skips the refresh.
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("Y_DELETE")) == DialogResult.Yes)
            {
                Hr_Maintenance_Assets_Manager manager = new Hr_Maintenance_Assets_Manager(GARRERIAMain, tranid);
                manager.LoadRecordWithPrkey((Guid)key);
                if (manager.ObjectList[IntConstants.Get(744936)].DataTable.Rows.Count > 0)
                {
                    manager.DeleteData();
                    Filter();
                }
                // The manager is disposed after either path of the row check.
                manager.Dispose();
                manager = AssetsManagerHolder2.AssetsManager;
            }
        }

        /// <summary>
        /// Wraps RefreshList so that GARRERIAException and any other exception go to the exception
        /// manager instead of leaving the handler.
        /// </summary>
        private void _FrmBase2Listing_RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (GARRERIAException err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reloads the grid every time the form becomes active, so changes saved in other windows
        /// appear.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// Resolves the dictionary list form type for a table name through the shared GetTypeDic
        /// lookup.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Copies the chosen period's DayStart and DayEnd into the date boxes without running
        /// Filter. The grid changes only when Filter is pressed or the status changes. A negative
        /// index leaves the dates as they are.
        /// </summary>
        private void cboReportPeriodFilter_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cboReportPeriodFilter != null)
                {
                    if (cboReportPeriodFilter.ComboBox.SelectedIndex >= 0)
                    {
                        ReportPeriod period = (ReportPeriod)this.cboReportPeriodFilter.ComboBox.SelectedItem;
                        dteFromDateFilter.DateTime.EditValue = period.DayStart;
                        dteToDateFilter.DateTime.EditValue = period.DayEnd;
                    }
                }
            }
            catch (GARRERIAException err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reloads as soon as the status changes, using whatever dates are in the boxes at that
        /// moment.
        /// </summary>
        private void cboStatusFilter_ComboChange(object sender, EventArgs e)
        {
            Filter();
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            Filter();
        }

        /// <summary>
        /// Needs a focused grid row, but then walks every row returned by a query bound to the
        /// From_Date and To_Date range. Each asset is reloaded by its Prkey1 value, which must be a
        /// Guid, and saved with UpdateData. The loop overwrites the focused row's values. Any
        /// exception ends in the not-selected error message.
        /// </summary>
        private void barButtonUpdateStatus_ItemClick(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    string tran = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["Asset_Code"].ToString();
                    object key = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[PrKeyTranField];

                    //Xu ly cap nhat
                    string sqlSelect = StringTable.Get(2320242) + GARRERIAMain.BuildParameterName("From_Date") + StringTable.Get(2320357) + GARRERIAMain.BuildParameterName("To_Date");
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "From_Date", DbType.DateTime, dteFromDateFilter.DateTime.EditValue);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "To_Date", DbType.DateTime, dteToDateFilter.DateTime.EditValue);
                    foreach (DataRow dr in GARRERIAMain.DbMain.LoadDataTable(cmd, StringTable.Get(154590)).Rows)
                    {
                        if (dr.RowState != DataRowState.Detached)
                        {
                            tran = dr["Asset_Code"].ToString();
                            key = dr["Prkey1"];
                            Hr_Maintenance_Assets_Manager manager = new Hr_Maintenance_Assets_Manager(GARRERIAMain, tran);
                            manager.LoadRecordWithPrkey((Guid)key);
                            manager.UpdateData();
                        }
                    }
                    // The success message is shown once after the loop, even when the query
                    // returned no rows.
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Y_UPDATE"));
                }
            }
            catch
            {
                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("N_NOT_SELECT"));
            }
        }

        /// <summary>
        /// Disposes the designer components container, then the base form.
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
        /// Sets up the designer layout, taking sizes, positions, tab order and texts from
        /// IntConstants and StringTable. It wires the ComboChange and Click events to the handlers
        /// above. The BeginInit and SuspendLayout pairs hold layout back until every property is
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Maintenance_Assets_Listing));
            this.cboReportPeriodFilter = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dteFromDateFilter = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dteToDateFilter = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboStatusFilter = new GARRERIA.Base.Controls.GARRERIAComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupControl.Appearance.Options.UseBackColor = IntConstants.Get(744964) != 0;
            this.groupControl.Controls.Add(this.cboStatusFilter);
            this.groupControl.Controls.Add(this.dteToDateFilter);
            this.groupControl.Controls.Add(this.dteFromDateFilter);
            this.groupControl.Controls.Add(this.btnFilter);
            this.groupControl.Controls.Add(this.cboReportPeriodFilter);
            this.groupControl.Size = new System.Drawing.Size(IntConstants.Get(744968), IntConstants.Get(744972));
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(IntConstants.Get(744976), IntConstants.Get(744980));
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(IntConstants.Get(744984), IntConstants.Get(744988));
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(IntConstants.Get(744992), IntConstants.Get(744996));
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(IntConstants.Get(745000), IntConstants.Get(745004));
            this.palFill.Size = new System.Drawing.Size(IntConstants.Get(745008), IntConstants.Get(745012));
            // 
            // groupBottom
            // 
            this.groupBottom.Size = new System.Drawing.Size(IntConstants.Get(745016), IntConstants.Get(745020));
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = IntConstants.Get(745024) != 0;
            this.groupBox.Size = new System.Drawing.Size(IntConstants.Get(745028), IntConstants.Get(745032));
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(IntConstants.Get(745036), IntConstants.Get(745040));
            // 
            // cboReportPeriodFilter
            // 
            this.cboReportPeriodFilter.BackColor = System.Drawing.Color.Transparent;
            this.cboReportPeriodFilter.HelpText = "";
            this.cboReportPeriodFilter.LabelLength = IntConstants.Get(745044);
            this.cboReportPeriodFilter.LabelText = StringTable.Get(56363);
            this.cboReportPeriodFilter.Location = new System.Drawing.Point(IntConstants.Get(745048), IntConstants.Get(745052));
            this.cboReportPeriodFilter.Name = StringTable.Get(56386);
            this.cboReportPeriodFilter.Size = new System.Drawing.Size(IntConstants.Get(745056), IntConstants.Get(745060));
            this.cboReportPeriodFilter.TabIndex = IntConstants.Get(745064);
            this.cboReportPeriodFilter.Text = StringTable.Get(56363);
            this.cboReportPeriodFilter.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboReportPeriodFilter_ComboChange);
            // 
            // dteFromDateFilter
            // 
            this.dteFromDateFilter.BackColor = System.Drawing.Color.Transparent;
            this.dteFromDateFilter.HelpText = "";
            this.dteFromDateFilter.IsChanged = IntConstants.Get(745068) != 0;
            this.dteFromDateFilter.LabelLength = IntConstants.Get(745072);
            this.dteFromDateFilter.LabelText = StringTable.Get(56413);
            this.dteFromDateFilter.Location = new System.Drawing.Point(IntConstants.Get(745076), IntConstants.Get(745080));
            this.dteFromDateFilter.Name = StringTable.Get(11244);
            this.dteFromDateFilter.Size = new System.Drawing.Size(IntConstants.Get(745084), IntConstants.Get(745088));
            this.dteFromDateFilter.TabIndex = IntConstants.Get(745092);
            this.dteFromDateFilter.Text = StringTable.Get(56413);
            // 
            // dteToDateFilter
            // 
            this.dteToDateFilter.BackColor = System.Drawing.Color.Transparent;
            this.dteToDateFilter.HelpText = "";
            this.dteToDateFilter.IsChanged = IntConstants.Get(745096) != 0;
            this.dteToDateFilter.LabelLength = IntConstants.Get(745100);
            this.dteToDateFilter.LabelText = StringTable.Get(56430);
            this.dteToDateFilter.Location = new System.Drawing.Point(IntConstants.Get(745104), IntConstants.Get(745108));
            this.dteToDateFilter.Name = StringTable.Get(11204);
            this.dteToDateFilter.Size = new System.Drawing.Size(IntConstants.Get(745112), IntConstants.Get(745116));
            this.dteToDateFilter.TabIndex = IntConstants.Get(745120);
            this.dteToDateFilter.Text = StringTable.Get(56430);
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(56449));
            this.btnFilter.Location = new System.Drawing.Point(IntConstants.Get(745124), IntConstants.Get(745128));
            this.btnFilter.Name = StringTable.Get(56484);
            this.btnFilter.Size = new System.Drawing.Size(IntConstants.Get(745132), IntConstants.Get(745136));
            this.btnFilter.TabIndex = IntConstants.Get(745140);
            this.btnFilter.Text = StringTable.Get(30460);
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // cboStatusFilter
            // 
            this.cboStatusFilter.BackColor = System.Drawing.Color.Transparent;
            this.cboStatusFilter.HelpText = "";
            this.cboStatusFilter.IsChanged = IntConstants.Get(745144) != 0;
            this.cboStatusFilter.LabelLength = IntConstants.Get(745148);
            this.cboStatusFilter.LabelText = StringTable.Get(2320398);
            this.cboStatusFilter.Location = new System.Drawing.Point(IntConstants.Get(745152), IntConstants.Get(745156));
            this.cboStatusFilter.Name = StringTable.Get(2320439);
            this.cboStatusFilter.Size = new System.Drawing.Size(IntConstants.Get(745160), IntConstants.Get(745164));
            this.cboStatusFilter.TabIndex = IntConstants.Get(745168);
            this.cboStatusFilter.Text = StringTable.Get(2320398);
            this.cboStatusFilter.ComboChange += new System.EventHandler(this.cboStatusFilter_ComboChange);
            // 
            // FrmHr_Maintenance_Assets_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(IntConstants.FloatResources(745172), IntConstants.FloatResources(745176));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(IntConstants.Get(745184), IntConstants.Get(745188));
            this.Name = StringTable.Get(2320466);
            this.Text = StringTable.Get(2320517);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(IntConstants.Get(745192) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(IntConstants.Get(745196) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(IntConstants.Get(745200) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(IntConstants.Get(745204) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(IntConstants.Get(745208) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(IntConstants.Get(745212) != 0);
        }
    }
}
