/*
 * A WinForms listing screen that loads laundry rows from HT_LAUNDARY_VIEW into a grid and lets the
 * user open, add or delete them. Rows are selected in one of two ways: by organization, date
 * range, optional room and optional laundry status, or, when a folio key is given, only by that
 * key against PR_KEY_LINK. The constructor runs a fixed chain: LoadData builds an empty schema
 * table plus lookup tables, LoadFields and BindGrid define the columns, and SetControls fills the
 * filter controls before the first Filter. Filter then runs again on activation, on every
 * filter-control change and after a delete. Opening or adding a row hands off to FrmHotel_Laundary
 * as a modal dialog.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    
	/// <summary>
	/// Filter rules, lookup tables and detail-form hand-off live here; the toolbar, grid host,
	/// panels and the generic load/layout flow come from FrmBase2Listing.
	/// </summary>
	public class FrmHotel_Laundary_Listing : GARRERIA.Base.Forms.FrmBase2Listing
    {
        private System.ComponentModel.IContainer components;
       
        /// <summary>
        /// Sub-class passed by the caller; it is read only in the constructor, where it suffixes
        /// the form Name when no tran id is given.
        /// </summary>
        private string mTran_sub_class = string.Empty;       
        #region constructor
        /// <summary>
        /// Builds the designer controls only; no data is loaded and no filter runs, so the grid
        /// stays unbound.
        /// </summary>
        public FrmHotel_Laundary_Listing()
        {            
            InitializeComponent();
        }
        protected Ht_Laundary_Manager mHt_Laundary_Manager;
        /// <summary>
        /// When non-null, Filter ignores every filter control and matches PR_KEY_LINK against this
        /// value, the filter panels are hidden, and NewTransaction passes it to the detail form.
        /// </summary>
        private object mPr_Key_Folio;
      
		/// <summary>
		/// Stores the sub-class and folio key first, because Filter, run at the end of this
		/// constructor, reads the folio key.
		/// </summary>
		public FrmHotel_Laundary_Listing(GARRERIAMain ftsmain, Ht_Laundary_Manager mHt_Laundary_manager, string tran_class, string tran_sub_class, string tran_id, object pr_key_folio, bool Dialog)
            : base(ftsmain, mHt_Laundary_manager, tran_class, tran_id, Dialog)
        {

            mTran_sub_class = string.Empty;

            mTran_sub_class = tran_sub_class;
            mPr_Key_Folio = pr_key_folio;

            InitializeComponent();
            // TableName must be set before LoadData, LoadFields and BindGrid, because all three
            // build their queries, field lookups and grid from it.
            this.TableName = "HT_LAUNDARY_VIEW";
            // A tran id takes precedence over the sub-class. For example, tran id "LAUNDARY" turns
            // the designer name into "FRMHOTEL_LAUNDARY_LISTING_LAUNDARY". With neither value, the
            // name stays as set in InitializeComponent.
            if (!string.IsNullOrEmpty(tran_id))
            {
                this.Name = this.Name.ToUpper() + "_" + tran_id;
            }
            else
                if (!string.IsNullOrEmpty(this.mTran_sub_class))
                {
                    this.Name = this.Name.ToUpper() + "_" + this.mTran_sub_class;
                }
            // The order matters: LoadData creates the DataSet and the DM_ROOM and DM_ORGANIZATION
            // tables that BindGrid, cboRoom and Filter use. SetControls must run before Filter,
            // because Filter casts the date boxes' EditValue to DateTime, which fails while they
            // are still unset.
            this.LoadData();
            this.LoadFields();
            this.BindGrid();
            this.ConfigGrid();     
            this.LoadLayout();      
            this.SetControls();
            this.Filter();
            // In folio mode the date, room and status controls have no effect on the query, so
            // both filter panels are hidden.
            if (pr_key_folio != null)
            {
                groupBox.Visible = false;
                groupControl.Visible = false;
            }
        }
        #endregion
        #region system functions
        /// <summary>
        /// The New button is shown only when a tran id exists and the form is not in FIND mode.
        /// This matches NewTransaction, which does nothing without a tran id.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.Tran_Id == string.Empty || this.Mode == FindMode.FIND)
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
            else
            {
                this.toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }
        /// <summary>
        /// Rebuilds the field list from scratch on each call. BindGrid looks columns up by these
        /// names, so any column added to the grid must first be registered here with the same name.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_CTU", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAUNDARY_STATUS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            #region read only
            // These descriptive columns come from joined tables in the view and are shown for
            // display alongside the laundry row's own values.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_TITLE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_LAST_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_FIRST_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_NAME", DbType.String, false));
            #endregion read only
        }
        /// <summary>
        /// Creates the grid over the current DataSet and DataTable, then defines each column from
        /// the field entries registered in LoadFields. TRAN_DATE gets a date column; quantities,
        /// rates and money values get number columns; all other fields are text.
        /// </summary>
        public override void BindGrid()
        {
            this.grid.CreateGrid(this.DataSet, this.DataTable, this.TableName);
            this.grid.SetTextColumn(this.GetFieldInfo("PR_KEY_CTU"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("TRAN_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("TRAN_NO"), false);
            this.grid.SetDateColumn(this.GetFieldInfo("TRAN_DATE"));
            this.grid.SetTextColumn(this.GetFieldInfo("ROOM_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("GUEST_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("PR_KEY"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("FR_KEY"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("ITEM_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("DESCRIPTION"), false);
            this.grid.SetNumberColumn(this.GetFieldInfo("QUANTITY"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("UNIT_PRICE"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("UNIT_PRICE_ORIG"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("AMOUNT"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("AMOUNT_ORIG"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("DISCOUNT_RATE"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("DISCOUNT_AMOUNT"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), 0);
            this.grid.SetTextColumn(this.GetFieldInfo("VAT_TAX_ID"), false);
            this.grid.SetNumberColumn(this.GetFieldInfo("VAT_TAX_RATE"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("VAT_TAX_AMOUNT"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("TOTAL_AMOUNT"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("TOTAL_AMOUNT_ORIG"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("EXCHANGE_RATE"), 0);
            this.grid.SetTextColumn(this.GetFieldInfo("LAUNDARY_STATUS"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("COMMENTS"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("CURRENCY_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("GUEST_TITLE"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("GUEST_LAST_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("GUEST_FIRST_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("VAT_TAX_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("ROOM_NAME"), false);
            // Binding comes after every column is defined, and UpdateSummary then recalculates the
            // footer totals for the rows currently bound.
            this.grid.BindData();
            this.grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Fills the period combo, selects its first entry, and sets the default date range before
        /// the first Filter runs.
        /// </summary>
        public void SetControls()
        {
            ArrayList arrcbomonth = ReportPeriod.LoadReportPeriod(this.GARRERIAMain, true);
            this.cboDataPeriod.Set(arrcbomonth);
            this.cboDataPeriod.ComboBox.SelectedIndex = 0;
            //Thiết lập ngày :2 chế độ
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR"))
            {
                this.txtDay_Start.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
                this.txtDay_End.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear;
            }
            else
            {
                this.txtDay_Start.DateTime.EditValue = Functions.DayStartOfMonth(DateTime.Today.Month, DateTime.Today.Year);//Ngày đầu tháng hiện tại
                this.txtDay_End.DateTime.EditValue = Functions.DayEndOfMonth(DateTime.Today.Month, DateTime.Today.Year); //Ngày cuối tháng
            }
            // The room combo is bound to the DM_ROOM table that LoadData placed in this form's
            // DataSet. In Filter, an empty selection means no room condition.
            this.cboRoom.Set(this.GARRERIAMain, "DM_ROOM", this.DataSet, "ROOM_ID", "ROOM_NAME", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Adapter);
        }
        /// <summary>
        /// Reloads the grid rows from the database using either the normal filter or the folio key,
        /// then refreshes the footer summaries.
        /// </summary>
        public override void Filter()
        {
            // Clearing first means the reload replaces the displayed rows instead of adding to
            // them.
            this.DataTable.Clear();
            if (mPr_Key_Folio == null)
            {
                // The date bounds are inclusive on both ends and are written into the SQL text
                // through ParseDate. The organization condition comes from the DM_ORGANIZATION
                // table loaded in LoadData.
                this.SqlQuery = "select * from " + TableName +
                  " where " + Dm_Organization.GetOrganizationFilter(GARRERIAMain,this.DataSet.Tables["DM_ORGANIZATION"]) +
                  " and tran_date >= " + Functions.ParseDate((DateTime)this.txtDay_Start.DateTime.EditValue) +
                  " and tran_date <= " + Functions.ParseDate((DateTime)this.txtDay_End.DateTime.EditValue);
                // Tran id and room are added as named parameters. The blocks below that attach the
                // parameter values test the same conditions, so each pair must stay in step or the
                // command will have a placeholder with no value.
                if (this.Tran_Id != string.Empty)
                {
                    this.SqlQuery += " and tran_id=" + this.GARRERIAMain.BuildParameterName("TRAN_ID");
                }

                // roomId is captured once here, so the parameter value added later matches exactly
                // the trimmed text that switched on the ROOM_ID condition.
                string roomId = string.Empty;
                if (this.cboRoom.ComboBox.EditValue != null && ((object)this.cboRoom.ComboBox.EditValue).ToString().Trim() != string.Empty)
                {
                    roomId = ((object)this.cboRoom.ComboBox.EditValue).ToString().Trim();
                    this.SqlQuery += " and ROOM_ID =" + this.GARRERIAMain.BuildParameterName("ROOM_ID");
                }
                // Pending and Delivered each add an equality on the enum name. All adds nothing,
                // and if no radio is checked, no status condition is added either, so every status
                // is returned in both cases.
                if (this.radioPending.Checked)
                {
                    this.SqlQuery += " and LAUNDARY_STATUS = '" + HotelEnum.LaundaryStatus.PENDING.ToString() + "'";
                }
                if (this.radioDelivered.Checked)
                {
                    this.SqlQuery += " and LAUNDARY_STATUS ='" + HotelEnum.LaundaryStatus.DELIVERED.ToString() + "'";
                }
                if (this.RadioAll.Checked)
                {
                    this.SqlQuery += "";
                }
                System.Data.Common.DbCommand filterCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery);
                if (this.Tran_Id != string.Empty)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(filterCommand, "TRAN_ID", DbType.String, this.Tran_Id);
                }
                if (roomId != string.Empty)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(filterCommand, "ROOM_ID", DbType.String, roomId);
                }
                this.GARRERIAMain.DbMain.LoadDataSet(filterCommand, this.DataSet, this.TableName);
            }
            else
            {
                // Folio mode selects only by PR_KEY_LINK. Date range, organization, room, status
                // and Tran_Id all play no part here.
                this.SqlQuery = "select * from "+TableName+" where PR_KEY_LINK = " + this.GARRERIAMain.BuildParameterName("PR_KEY_LINK");
                System.Data.Common.DbCommand dbCommandWrapper = this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "PR_KEY_LINK", DbType.Guid, mPr_Key_Folio);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, this.DataSet, this.TableName);
            }
            // The DataTable reference is re-read from the DataSet by name so it points at the
            // table LoadDataSet filled.
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.grid.ViewGrid.UpdateSummary();
        }
        /// <summary>
        /// Builds a fresh DataSet whose first table is the listing table. Because of "where 1=0",
        /// that table has its columns but no rows, which lets the grid be built before any filter
        /// runs.
        /// </summary>
        public override void LoadData()
        {
            this.DataSet = new DataSet();
            this.SqlQuery = "select * from " + this.TableName + " where 1=0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Without an ObjectManager, all four lookup tables are loaded from the database. With
            // one, each table is copied from the manager's DataSet when present there, or loaded
            // when absent.
            if (this.ObjectManager == null)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "ACTIVE=1");
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            else
            {
                # region Read Only Organiztion Info
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
                }
                else
                {
                    // Copy() is required because a DataTable can belong to only one DataSet, and
                    // adding the manager's own table here would throw.
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_ORGANIZATION"].Copy());
                }
                #endregion
                # region Read Only VAT_TAX Info
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "ACTIVE=1");
                }
                else
                {
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_VAT_TAX"].Copy());
                }
                #endregion
                # region Read Only Room Info
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_ROOM") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
                }
                else
                {
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_ROOM"].Copy());
                }
                #endregion
                # region Read Only Item Info
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_ITEM") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME", "ACTIVE=1");
                }
                else
                {
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_ITEM"].Copy());
                }
                #endregion
            }
        }
        #endregion
        #region proc. xu ly cap nhat khi tro ve tu form l_pr dich vu
        /// <summary>
        /// Handler attached to the detail form's RefreshList event. It forwards to the base
        /// RefreshList(e) overload and routes any exception to ExceptionManager so it does not
        /// reach the detail dialog.
        /// </summary>
        private void RefreshList(object sender, GARRERIA.Base.Forms.RefreshListEventArgs e)
        {
            try
            {
                this.RefreshList(e);
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion proc. xu ly cap nhat khi tro ve tu form l_pr dich vu
        #region override
        /// <summary>
        /// Holds the last row whose first column matched a key in LoadTransaction. It is not reset,
        /// so a key with no match leaves the previous row in place.
        /// </summary>
        DataRow drfound = null;
        /// <summary>
        /// Tables[0] is the listing table, since LoadData adds it to the new DataSet first. The key
        /// must be non-null, because key.ToString() runs on each row before the detail form opens.
        /// The form is filled through UpdateInfo and shown modally.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            foreach (DataRow dr in this.DataSet.Tables[0].Rows)
            {
                if (key.ToString() == dr[0].ToString())
                {
                    drfound = dr;
                    break;
                }
            }
            FrmHotel_Laundary frm = new FrmHotel_Laundary(this.GARRERIAMain, "LAUNDARY", key);
            frm.RefreshList += new GARRERIA.Base.Forms.RefreshListHandler(this.RefreshList);
            frm.UpdateInfo();
            frm.ShowDialog();
        }
        /// <summary>
        /// Does nothing when Tran_Id is empty. Without a folio key, the detail form starts a blank
        /// record through NewRecord. With a folio key, the key goes to the detail form's
        /// constructor and NewRecord is not called here.
        /// </summary>
        public override void NewTransaction()
        {
            if (this.Tran_Id != string.Empty)
            {
                if (mPr_Key_Folio == null)
                {
                    FrmHotel_Laundary frm = new FrmHotel_Laundary(this.GARRERIAMain, "LAUNDARY", "LAUNDARY");
                    frm.RefreshList += new GARRERIA.Base.Forms.RefreshListHandler(this.RefreshList);
                    frm.NewRecord();
                    frm.ShowDialog();
                }
                else
                {
                    FrmHotel_Laundary frm = new FrmHotel_Laundary(this.GARRERIAMain, "LAUNDARY", "LAUNDARY", mPr_Key_Folio);
                    frm.RefreshList += new GARRERIA.Base.Forms.RefreshListHandler(this.RefreshList);
                    frm.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Re-running Filter on every activation reloads the rows, for example when a modal detail
        /// dialog closes. Errors are reported instead of being thrown out of the activation event.
        /// </summary>
        protected override void OnActivated(System.EventArgs e)
        {
            base.OnActivated(e);
            try
            {
                this.Filter();
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        /// <summary>
        /// After the user confirms, a separate manager built for tranid loads the record by key.
        /// DeleteData and the list reload run only when that record was found; otherwise nothing is
        /// deleted and the list is left as it is.
        /// </summary>
        public override void DeleteTransaction(string tranid, object key)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_DELETE_TRANSACTION_CONFIRM")) == DialogResult.Yes)
            {
                Ht_Laundary_Manager mHt_Laundary_Manager;
                mHt_Laundary_Manager = new Ht_Laundary_Manager(base.GARRERIAMain, tranid);
                mHt_Laundary_Manager.LoadRecordWithPrkey(key);
                if (mHt_Laundary_Manager.ObjectList[0].DataTable.Rows.Count > 0)
                {
                    mHt_Laundary_Manager.DeleteData();
                    Filter();
                }
                // The temporary manager is disposed whether or not a row was deleted.
                mHt_Laundary_Manager.Dispose();
                mHt_Laundary_Manager = null;
            }
        }
        /// <summary>
        /// Maps a dictionary table name to the form type that lists it, delegating entirely to
        /// GetTypeDic.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }
        #endregion override
        #region proc. events
        /// <summary>
        /// Choosing a period copies its DayStart and DayEnd into the date boxes and refilters. A
        /// negative SelectedIndex, meaning nothing is selected, is ignored.
        /// </summary>
        private void cboDataPeriod_ComboChange(object sender, ComboChangedEventArgs e)
        {
            try
            {
                if (this.cboDataPeriod != null && this.cboDataPeriod.ComboBox.SelectedIndex >= 0)
                {
                    GARRERIA.Base.Systems.ReportPeriod objReportPeriod = (ReportPeriod)this.cboDataPeriod.ComboBox.SelectedItem;
                    this.txtDay_Start.DateTime.EditValue = objReportPeriod.DayStart;
                    this.txtDay_End.DateTime.EditValue = objReportPeriod.DayEnd;
                    this.Filter();
                }
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        /// <summary>
        /// Shared by both date boxes, so the query reruns when focus leaves either box, whether or
        /// not its value changed.
        /// </summary>
        private void txtDay_Leave(object sender, System.EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }

        }
        /// <summary>
        /// Shared by the Pending, Delivered and All radios. Filter reads all three states each
        /// time, so the handler ignores which radio sent the event.
        /// </summary>
        private void radio_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        /// <summary>
        /// Refilters on a room change. Clearing the combo removes the room condition from the
        /// query.
        /// </summary>
        private void cboRoom_ComboChange(object sender, System.EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        private void cboName_ComboChange(object sender, System.EventArgs e)
        {
            try
            {
                this.Filter();
            }
            catch (Exception exc)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(exc);
            }
        }
        #endregion
        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components before the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Filter controls read by SetControls and Filter. They are created and wired to the change
        /// handlers in InitializeComponent.
        /// </summary>
        private GARRERIASingleComboCom cboDataPeriod;
        private GARRERIADateCom txtDay_Start;
        private GARRERIADateCom txtDay_End;
        private GARRERIARadioButton radioDelivered;
        private GARRERIARadioButton radioPending;
        private GARRERIARadioButton RadioAll;
        private GARRERIAComboCom cboRoom;
        
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboDataPeriod = new GARRERIASingleComboCom();
            this.txtDay_Start = new GARRERIADateCom();
            this.txtDay_End = new GARRERIADateCom();
            this.radioPending = new GARRERIARadioButton();
            this.radioDelivered = new GARRERIARadioButton();
            this.cboRoom = new GARRERIAComboCom();
            this.RadioAll = new GARRERIARadioButton();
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
            this.groupControl.Controls.Add(this.RadioAll);
            this.groupControl.Controls.Add(this.cboRoom);
            this.groupControl.Controls.Add(this.radioDelivered);
            this.groupControl.Controls.Add(this.radioPending);
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Size = new System.Drawing.Size(894, 58);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(935, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(935, 356);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(935, 356);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(41, 0);
            this.palFill.Size = new System.Drawing.Size(894, 356);
            // 
            // groupBottom
            // 
            this.groupBottom.Size = new System.Drawing.Size(894, 68);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(894, 61);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(41, 356);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 70;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(6, 6);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(189, 20);
            this.cboDataPeriod.TabIndex = 23;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 70;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(202, 6);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(146, 20);
            this.txtDay_Start.TabIndex = 21;
            this.txtDay_Start.Text = "Từ ngày:";
            this.txtDay_Start.Leave += new System.EventHandler(this.txtDay_Leave);
            //
            // txtDay_End
            //
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 70;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(356, 6);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(146, 20);
            this.txtDay_End.TabIndex = 22;
            this.txtDay_End.Text = "Đến ngày:";
            this.txtDay_End.Leave += new System.EventHandler(this.txtDay_Leave);
            // 
            // radioPending
            // 
            this.radioPending.AutoSize = true;
            this.radioPending.HelpText = "";
            this.radioPending.Location = new System.Drawing.Point(254, 33);
            this.radioPending.Name = "radioPending";
            this.radioPending.Size = new System.Drawing.Size(58, 17);
            this.radioPending.TabIndex = 24;
            this.radioPending.TabStop = true;
            this.radioPending.Text = "Peding";
            this.radioPending.UseVisualStyleBackColor = true;
            this.radioPending.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioDelivered
            // 
            this.radioDelivered.AutoSize = true;
            this.radioDelivered.HelpText = "";
            this.radioDelivered.Location = new System.Drawing.Point(318, 33);
            this.radioDelivered.Name = "radioDelivered";
            this.radioDelivered.Size = new System.Drawing.Size(70, 17);
            this.radioDelivered.TabIndex = 25;
            this.radioDelivered.TabStop = true;
            this.radioDelivered.Text = "Delivered";
            this.radioDelivered.UseVisualStyleBackColor = true;
            this.radioDelivered.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // cboRoom
            // 
            this.cboRoom.HelpText = "";
            this.cboRoom.LabelLength = 70;
            this.cboRoom.LabelText = "Room :";
            this.cboRoom.Location = new System.Drawing.Point(6, 32);
            this.cboRoom.Name = "cboRoom";
            this.cboRoom.Size = new System.Drawing.Size(189, 20);
            this.cboRoom.TabIndex = 27;
            this.cboRoom.Text = "Room :";
            this.cboRoom.ComboChange += new EventHandler(this.cboRoom_ComboChange);
            // 
            // RadioAll
            // 
            this.RadioAll.AutoSize = true;
            this.RadioAll.HelpText = "";
            this.RadioAll.Location = new System.Drawing.Point(203, 33);
            this.RadioAll.Name = "RadioAll";
            this.RadioAll.Size = new System.Drawing.Size(36, 17);
            this.RadioAll.TabIndex = 28;
            this.RadioAll.TabStop = true;
            this.RadioAll.Text = "All";
            this.RadioAll.UseVisualStyleBackColor = true;
            this.RadioAll.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            //
            // FrmHotel_Laundary_Listing
            //            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 382);
            this.Name = "FrmHotel_Laundary_Listing";
            this.Text = "FrmHotel_Laundary_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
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
	#endregion Windows Form Designer generated code
        #endregion Designer
    }
}
