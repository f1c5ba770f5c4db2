/*
 * Lists hotel shift records from HT_SHIFT_VIEW in a grid, filtered by a date range, by the form's
 * transaction id and, in multi-organization setups, by the user's organization. The constructor
 * runs a fixed chain: it loads an empty-schema table, defines the fields, binds and lays out the
 * grid, sets the default dates in SetControls, and then calls Filter. Filter reads the dates that
 * SetControls sets. Filter requeries whenever the form is activated, the period combo changes, or
 * a date editor loses focus after an edit. The edit dialog reports saves back through RefreshList,
 * which patches grid rows in place instead of requerying.
 */
using System;
using System.Collections;
using System.Data;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;

using GARRERIA.HotelBusiness.Hotel;
using DevExpress.Data;

namespace GARRERIA.HotelUI.Hotel
{
	/// <summary>
	/// Summary description for FrmHt_Shift_Listing.
	/// </summary>
    public class FrmHt_Shift_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, so Dispose only frees it if
        /// other code sets it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Period picker; choosing an entry copies that period's DayStart and DayEnd into the two
        /// date editors and reruns Filter.
        /// </summary>
        private GARRERIASingleComboCom cboDataPeriod;
        /// <summary>
        /// Inclusive lower bound on SHIFT_DATE in Filter, which casts EditValue to DateTime, so the
        /// editor must hold a date before Filter runs.
        /// </summary>
        private GARRERIADateCom txtDay_Start;
        /// <summary>
        /// Inclusive upper bound on SHIFT_DATE in Filter, read the same way as txtDay_Start.
        /// </summary>
        private GARRERIADateCom txtDay_End;

        /// <summary>
        /// Builds the controls only; no data is loaded, no grid is bound and no security check runs
        /// on this path.
        /// </summary>
        public FrmHt_Shift_Listing()
        {
            InitializeComponent();
        }

        public FrmHt_Shift_Listing(GARRERIAMain ftsmain, Ht_Shift_Manager htshiftmanager, string tran_class, string tran_id, bool Dialog)
            : base(ftsmain, htshiftmanager, tran_class, tran_id, Dialog)
        {
            InitializeComponent();

            // TableName must be set before LoadData, LoadFields and Filter, because each of them
            // builds its query or field lookups from it.
            TableName = "HT_SHIFT_VIEW";
            // Appending the id gives each transaction type its own form name; with tran_id "A1",
            // the name becomes FRMHT_SHIFT_LISTING_A1.
            if (!string.IsNullOrEmpty(tran_id))
            {
                this.Name = this.Name.ToUpper() + "_" + tran_id;
            }
            // LoadData creates the DataTable that BindGrid binds to, and SetControls must run
            // before Filter because Filter reads the dates it sets.
            this.LoadData();
            this.LoadFields();
            this.BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();
            this.Filter();
            
            // Checks view permission for the shift listing once the form is fully built.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_SHIFT_LISTING, DataAction.ViewAction, string.Empty);


        }
        #region Overriden Methods

        /// <summary>
        /// The New button is first set from Tran_Id and find mode, but the CheckFirstShift branch
        /// below sets it again in both cases, so only that check decides the final state.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (Tran_Id == string.Empty || Mode == FindMode.FIND)
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;

            }
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            if (Ht_Shift_Manager.CheckFirstShift(GARRERIAMain))
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Fills the period combo and picks default dates in three tiers: the SaleBalance id gets
        /// the previous year, the DISPLAY_DATA_BY_YEAR system variable gets the current year, and
        /// otherwise the current calendar month is used.
        /// </summary>
        public void SetControls()
        {
            ArrayList aList1 = ReportPeriod.LoadReportPeriod(GARRERIAMain, true);
            cboDataPeriod.Set(aList1);
            // Assumes the period list has at least one entry, since index 0 is selected without a
            // check.
            cboDataPeriod.ComboBox.SelectedIndex = 0;

            if(Tran_Id == GARRERIA.ShareBusiness.Acc.TranIDType.SaleBalance)
            {
                // If the current year runs from the start to the end of year Y, this range covers
                // the same span in year Y-1.
                this.txtDay_Start.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear.AddYears(-1);
                this.txtDay_End.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear.AddYears(-1);
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR"))
            {
                this.txtDay_Start.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
                this.txtDay_End.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                // Both helpers take the month first and then the year, and return the first and
                // last day of today's month.
                this.txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);
                this.txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year);
            }

        }

        /// <summary>
		/// Load all table and field into Dataset and DataTable
		/// </summary>
		public override void LoadData()
        {
            // A new DataSet is created on each call, so tables from an earlier load are dropped.
            DataSet = new DataSet();

            // WHERE 1=0 returns no rows but gives the table its column schema, so the grid can
            // bind before Filter fills it.
            SqlQuery = "SELECT * FROM " + TableName + " WHERE 1=0 ";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Without a parent manager, the lookup tables are read from the database. With one,
            // copies of its loaded tables are added instead, because a DataTable can belong to
            // only one DataSet.
            if (ObjectManager == null)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME", "1=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            else
            {
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["HR_EMPLOYEE_INFO"].Copy());
                DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ORGANIZATION"].Copy());
            }
            // Only active transactions of this form's class are loaded; single quotes are doubled
            // to stay inside the SQL literal, and a null class becomes ''.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_SUB_CLASS", "ACTIVE =1 AND TRAN_CLASS ='" + (Tran_Class ?? string.Empty).Replace("'", "''") + "'");


        }

        public override void LoadFields()
        {
            // Set Field for Grid
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            // Each grid field is described by table, column and DbType; BindGrid sets up one grid
            // column for each field listed here.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_CTU", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIFT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));

        }

        public override void BindGrid()
        {


            int decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // CreateGrid comes first, the column setup follows, and BindData attaches the data
            // only after the columns are configured.
            grid.CreateGrid(DataSet, DataTable, TableName);

            grid.SetTextColumn(GetFieldInfo("PR_KEY_CTU"), false);
            grid.SetTextColumn(GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), false);
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(GetFieldInfo("SHIFT_DATE"));
            grid.SetTextColumn(GetFieldInfo("SHIFT_TIME"), false);
            grid.SetTextColumn(GetFieldInfo("SHIFT_ID"), false);
            grid.SetTextColumn(GetFieldInfo("COMMENTS"), false);
            grid.SetTextColumn(GetFieldInfo("EMPLOYEE_ID"), false);


            grid.BindData();

            grid.ViewGrid.UpdateSummary();

        }

        public override void Filter()
        {
            // Rows are cleared first so that the reload does not mix with rows from the previous
            // range.
            DataTable.Clear();

            // Only team-lead rows are listed, DISTINCT collapses identical view rows, and both
            // date bounds are inclusive.
            SqlQuery = "SELECT DISTINCT PR_KEY_CTU,ORGANIZATION_ID,TRAN_ID,TRAN_NO,SHIFT_DATE,SHIFT_TIME,SHIFT_ID,COMMENTS,NEXT_PR_KEY,EMPLOYEE_ID FROM " + TableName + " WHERE IS_TEAM_LEAD = 1  and SHIFT_DATE >= " + Functions.ParseDate((DateTime)this.txtDay_Start.DateTime.EditValue) + " AND SHIFT_DATE <= " + Functions.ParseDate((DateTime)this.txtDay_End.DateTime.EditValue);
            // An empty Tran_Id lists every transaction type; a null Tran_Id also passes this test
            // and is filtered as ''.
            if (Tran_Id != string.Empty)
            {
                SqlQuery = SqlQuery + " AND TRAN_ID = '" + (Tran_Id ?? string.Empty).Replace("'", "''") + "'";
            }

            // The organization filter applies only in multi-organization mode when the user's
            // organization is not empty; a null organization passes the test and filters on ''.
            if (GARRERIAMain.IsMultiOrganization)
            {
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    SqlQuery = SqlQuery + " AND ORGANIZATION_ID='" + (GARRERIAMain.UserInfo.OrganizationID ?? string.Empty).Replace("'", "''") + "'";
                }
            }
            SqlQuery = SqlQuery + " ORDER BY SHIFT_DATE,TRAN_NO";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            // The table reference is reassigned in case the load replaced the table object.
            this.DataTable = DataSet.Tables[TableName];
            grid.ViewGrid.UpdateSummary();
         
        }

        /// <summary>
        /// Opens the edit dialog for the given key. If a row is focused and CheckCloseShift returns
        /// false for it, every checked-in folio is recharged first and the dialog opens read-only.
        /// In every other case the dialog opens editable with no recharge.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            bool edited = true;
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);

                if (dr != null)
                {
                    if (!Ht_Shift_Manager.CheckCloseShift(GARRERIAMain, dr[PrKeyTranField]))
                    {
                        edited = false;
                        // One folio manager loads the in-house list; each folio is then reloaded
                        // by PR_KEY into that same manager before it is charged.
                        Ht_Folio_Manager _HtFolio = new Ht_Folio_Manager(GARRERIAMain, "BILLING", ShareBusiness.Hotel.HotelEnum.FolioManagerUseIn.Inhouse);

                        foreach (DataRow drFolio in _HtFolio.DataSet.Tables["FOLIO_IN_HOUSE"].Rows)
                        {
                            if (drFolio.RowState != DataRowState.Deleted)
                            {
                                _HtFolio.LoadRecordWithPrkey(drFolio["PR_KEY"]);

                                if (_HtFolio.Ht_Folio.IsValidRow(0))
                                {
                                    // Only folios whose STATUS text equals the CHECKIN enum name
                                    // are recharged; STATUS is cast to string, so it must not be
                                    // DBNull.
                                    if ((string)_HtFolio.Ht_Folio.DataTable.Rows[0]["STATUS"] == ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKIN.ToString())
                                    {
                                        // HOURLY is read as Int16; a value of 1 charges by the
                                        // hour, and any other value charges by the day, both
                                        // against the folio's booking detail.
                                        if ((Int16)_HtFolio.Ht_Folio.DataTable.Rows[0]["HOURLY"] == 1)
                                            _HtFolio.Ht_Folio.ChargeHourly(_HtFolio.Ht_Folio_Billing, _HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"]);
                                        else
                                            _HtFolio.Ht_Folio.ChargeDaily(_HtFolio.Ht_Folio_Billing, _HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"]);

                                        // Pulls restaurant, POS, minibar and laundry charges for
                                        // this folio and booking detail into the billing table.
                                        _HtFolio.Ht_Folio_Billing.QueryRestaurant(_HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY"], _HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"], false);
                                        _HtFolio.Ht_Folio_Billing.QueryPos(_HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY"], _HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"], false);
                                        _HtFolio.Ht_Folio_Billing.QueryMinibar(_HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY"], _HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"], false);
                                        _HtFolio.Ht_Folio_Billing.QueryLaundary(_HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY"], _HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"], false);

                                        // Call charges need the room's phone extension, so they
                                        // are queried only when ROOM_ID is found; Rows.Find
                                        // requires DM_ROOM to have a primary key.
                                        DataRow _drRoom = _HtFolio.DataSet.Tables["DM_ROOM"].Rows.Find(_HtFolio.Ht_Folio.DataTable.Rows[0]["ROOM_ID"]);
                                        if (_drRoom != null)
                                            _HtFolio.Ht_Folio_Billing.QueryCdr(_HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY"], _HtFolio.Ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"], _drRoom["PHONE_EXTENSION"], false);

                                        // Saves only when the billing table holds changes, so
                                        // folios with nothing new cause no write.
                                        if (_HtFolio.Ht_Folio_Billing.DataTable.GetChanges() != null)
                                        {
                                            _HtFolio.UpdateData();
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

            }


            // The modal dialog reports its saves and deletes back through RefreshList so the grid
            // can be patched.
            FrmHt_Shift frmHt_shift = new FrmHt_Shift(GARRERIAMain, tranid, key);
            frmHt_shift.RefreshList += new RefreshListHandler(RefreshList);
            frmHt_shift.MdiParent = null;
            if (!edited) frmHt_shift.Mode = DataMode.READ;
            frmHt_shift.UpdateInfo();
            frmHt_shift.ShowDialog();
        }

        /// <summary>
        /// Handles the dialog's event: it applies the change to the grid, then recomputes the New
        /// button from CheckFirstShift as LoadLayout does. Exceptions go to the exception manager
        /// instead of back to the dialog.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                this.RefreshList(e);
                if (Ht_Shift_Manager.CheckFirstShift(GARRERIAMain))
                {
                    toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// A new shift needs a concrete transaction id, so nothing happens when Tran_Id is empty.
        /// </summary>
        public override void NewTransaction()
        {
            if (Tran_Id != string.Empty)
            {
                FrmHt_Shift frmShift = new FrmHt_Shift(GARRERIAMain, Tran_Id);
                frmShift.RefreshList += new RefreshListHandler(RefreshList);
                frmShift.MdiParent = null;
                frmShift.NewRecord();
                frmShift.ShowDialog();
            }
        }

        /// <summary>
        /// Requeries each time the form gains focus. base.OnActivated is not called, so the
        /// Activated event is not raised for this form.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            this.Filter();
        }

        /// <summary>
        /// Save info from Edit Form when There are Changes
        /// </summary>
        /// <param name="args"></param>
        public override void RefreshList(RefreshListEventArgs args)
        {
            // Patches the local table from the edit form's manager instead of requerying. Delete
            // removes rows with the key, Edit copies columns into matching rows, and AddNew
            // appends one row. AcceptChanges then keeps these local edits from showing as pending
            // changes.
            TranActions action = args.Action;
            switch (action)
            {
                case TranActions.Delete:

                    // The key is quoted and compared as a literal against the key column; every
                    // current row with that key is removed.
                    foreach (DataRowView drv in new DataView(this.DataTable, PrKeyTranField + " = '" + args.PrKeyTran + "'", PrKeyTranField, DataViewRowState.CurrentRows))
                    {

                        if (drv.Row.RowState != DataRowState.Deleted)
                        {
                            drv.Delete();
                        }
                    }
                    this.DataTable.AcceptChanges();

                    break;
                case TranActions.Edit:
                    // Only the first row of the manager's first object is used; if that table is
                    // empty, the grid is left unchanged.
                    if (args.ManagerBase.ObjectList[0].DataTable.Rows.Count > 0)
                    {


                        DataRow dr = args.ManagerBase.ObjectList[0].DataTable.Rows[0];
                        if (dr.RowState != DataRowState.Deleted)
                        {

                            // The id column must hold a Guid, or this cast throws.
                            Guid guidid = (Guid)dr[args.ManagerBase.ObjectList[0].IdField];

                            foreach (DataRowView drv in new DataView(this.DataTable, PrKeyTranField + " = '" + guidid + "'", PrKeyTranField, DataViewRowState.CurrentRows))
                            {

                                if (drv.Row.RowState != DataRowState.Deleted)
                                {
                                    // Columns are copied by name. A column the source lacks, or a
                                    // value the target rejects, is skipped by the empty catch so
                                    // the other columns still copy.
                                    foreach (DataColumn dc in this.DataTable.Columns)
                                    {
                                        try
                                        {
                                            drv.Row[dc.ColumnName] = dr[dc.ColumnName];
                                        }
                                        catch
                                        { }
                                    }
                                    drv.Row.EndEdit();

                                }
                            }



                            this.DataTable.AcceptChanges();
                        }
                    }

                    break;

                case TranActions.AddNew:

                    if (args.ManagerBase.ObjectList[0].DataTable.Rows.Count > 0)
                    {
                        DataRow dr = args.ManagerBase.ObjectList[0].DataTable.Rows[0];

                        if (dr.RowState != DataRowState.Deleted)
                        {
                            Guid guidid = (Guid)dr[args.ManagerBase.ObjectList[0].IdField];
                            DataRow drv = this.DataTable.NewRow();


                            // The key is set before the column loop, which overwrites it if the
                            // source also has a column with the key's name.
                            drv[PrKeyTranField] = guidid;
                            foreach (DataColumn dc in this.DataTable.Columns)
                            {
                                try
                                {
                                    drv[dc.ColumnName] = dr[dc.ColumnName];
                                }
                                catch
                                { }
                            }

                            drv.EndEdit();



                            this.DataTable.Rows.Add(drv);
                            this.DataTable.AcceptChanges();
                        }
                    }

                    break;
            }
        }


        /// <summary>
        /// Delete Transaction
        /// </summary>
        /// <param name="tranid"></param>
        /// <param name="key"></param>
		public override void DeleteTransaction(string tranid, object key)
        {
            // Deletion is refused with a localized-key exception when the shift already holds data
            // or is closed; both checks run before the confirmation prompt.
            if (Ht_Shift_Manager.CheckDataInShift(GARRERIAMain, key)) 
            {                
                throw new GARRERIAException("HT_SHIFT_ALREADY_DATA");
            }
            if (Ht_Shift_Manager.CheckCloseShift(GARRERIAMain, key))
            {
                throw new GARRERIAException("HT_SHIFT_CLOSED");
            }


            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == System.Windows.Forms.DialogResult.Yes)
            {

                // A separate manager loads the record by key, deletes it only if found and then
                // requeries; it is disposed whether or not a row was found.
                Ht_Shift_Manager _manager = new Ht_Shift_Manager(this.GARRERIAMain, tranid);
                _manager.LoadRecordWithPrkey(key);
                if (_manager.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    _manager.DeleteData();

                    this.Filter();
                }
                _manager.Dispose();
                _manager = null;
            }
        }


        /// <summary>
        /// Shows the looked-up name for the current cell in the footer for the employee and shift
        /// columns, and clears the footer for other columns. A null cell value throws on ToString
        /// and is passed to the exception manager.
        /// </summary>
        public override void SetTextFooter()
        {
            try
            {

                string columnName = grid.CurrentColumnName.ToUpper();
                string code = grid.CurrentCellValue.ToString();

                switch (columnName)
                {
                    case "EMPLOYEE_ID":
                        grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["HR_EMPLOYEE_INFO"], "HR_EMPLOYEE_INFO", code));

                        break;

                    case "SHIFT_ID":

                        grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(DataSet.Tables["DM_SHIFT"], "DM_SHIFT", code));
                        break;

                    default:

                        grid.SetTextFooter(string.Empty);
                        break;


                }
                grid.Refresh();

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Maps a table name to the hotel dictionary list form type that the base form opens.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.HotelUI.Systems.GetTypeDicHotel.GetTypeList(tablename);
        }
        /// <summary>
        /// Maps a table name to the matching hotel dictionary edit form type.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.HotelUI.Systems.GetTypeDicHotel.GetTypeEditDetail(tablename);

        }
        #endregion
        /// <summary>
        /// ORGANIZATION_ID is shown as the first column only in multi-organization mode; a
        /// VisibleIndex of -1 hides a DevExpress grid column.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();

            if (GARRERIAMain.IsMultiOrganization)
            {
                grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = 0;
            }
            else
            {
                grid.ViewGrid.Columns["ORGANIZATION_ID"].VisibleIndex = -1;
            }
        }

        /// <summary>
        /// Does nothing when no period is selected; otherwise it copies the period's bounds into
        /// the date editors and requeries.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (cboDataPeriod != null && cboDataPeriod.ComboBox.SelectedIndex >= 0)
                {
                    ReportPeriod _reportPeriod = (ReportPeriod)cboDataPeriod.ComboBox.SelectedItem;

                    this.txtDay_Start.DateTime.EditValue = _reportPeriod.DayStart;
                    this.txtDay_End.DateTime.EditValue = _reportPeriod.DayEnd;

                    this.Filter();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Requeries only when the editor reports a change, so tabbing through without editing
        /// causes no reload.
        /// </summary>
        private void txtDay_Start_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDay_Start.IsChanged)
                {
                    this.Filter();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same rule as the start date: a reload happens only after an actual edit.
        /// </summary>
        private void txtDay_End_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDay_End.IsChanged)
                {

                    this.Filter();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Frees the designer components, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the period combo and the two date editors, places them in the base layout's
        /// groupControl, and resizes the base containers while their layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboDataPeriod = new GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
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
            this.groupControl.Appearance.Options.UseBackColor = true;
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Size = new System.Drawing.Size(675, 33);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(871, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(871, 356);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(871, 356);
            // 
            // palFill
            // 
            this.palFill.Size = new System.Drawing.Size(675, 356);
            // 
            // groupBottom
            // 
            this.groupBottom.Size = new System.Drawing.Size(675, 68);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Size = new System.Drawing.Size(675, 34);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 70;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(6, 6);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(315, 20);
            this.cboDataPeriod.TabIndex = 9;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 70;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(354, 7);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(146, 20);
            this.txtDay_Start.TabIndex = 10;
            this.txtDay_Start.Text = "Từ ngày:";
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 70;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(523, 7);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(146, 20);
            this.txtDay_End.TabIndex = 11;
            this.txtDay_End.Text = "Đến ngày:";
            // 
            // FrmHt_Shift_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 382);
            this.Name = "FrmHt_Shift_Listing";
            this.Text = "FrmHt_Shift_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
