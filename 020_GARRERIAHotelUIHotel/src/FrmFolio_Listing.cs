/*
 * Searches hotel folios and acts on the selected one. The constructor loads an empty copy of
 * HT_FOLIO_VIEW and its lookup tables (LoadData), declares the columns (LoadFields), builds the
 * grid (BindGrid), applies the layout, and fills the filter combos (SetControls). It then uses the
 * mUseIn mode to preset a status radio and run Filter. Filter rebuilds a parameterised SQL query
 * from the guest, room, date and status inputs and reloads the grid. UpdateInfo reads the focused
 * row's STATUS, ARRIVE_DATE, DEPART_DATE and HOURLY to decide which bottom buttons are enabled.
 * Each button handler reads the same focused row and opens a modal dialog keyed by its PR_KEY_1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Dar.Object;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HotelBusiness.Hotel;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
	/// <summary>
	/// Listing form over HT_FOLIO_VIEW built on FrmBase2Listing. The base class supplies the grid,
	/// toolbar, DataSet, DataTable, SqlQuery and the groupBottom panel that this class fills with
	/// folio actions.
	/// </summary>
	public class FrmFolio_Listing : GARRERIA.Base.Forms.FrmBase2Listing
	{
		/// <summary>
		/// Calling context chosen by the caller. It is set once in the constructors and read in
		/// three places: the preset radio below, the extra WHERE clauses in Filter, and
		/// bottom-panel visibility in LoadLayout.
		/// </summary>
		private GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn mUseIn;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtGuest_Last_Name;
        private GARRERIA.Base.Controls.GARRERIATextCom txtGuest_First_Name;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboCountry_Id;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpGuest_Info;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpDate_Info;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpRoom_Info;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRoom_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRoom_Class_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom dateArrive_To;
        private GARRERIA.Base.Controls.GARRERIADateCom dateArrive_From;
        private GARRERIA.Base.Controls.GARRERIADateCom dateDepart_To;
        private GARRERIA.Base.Controls.GARRERIADateCom dateDepart_From;
        private GARRERIA.Base.Controls.GARRERIAButton btnSearch;
        private GARRERIA.Base.Controls.GARRERIAButton btnBilling;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpRadio;
        private GARRERIA.Base.Controls.GARRERIARadioButton radDue_Out;
        private GARRERIA.Base.Controls.GARRERIARadioButton radCheck_In;
        private GARRERIA.Base.Controls.GARRERIARadioButton radDue_In;
        private GARRERIA.Base.Controls.GARRERIARadioButton radBooking;
        private GARRERIA.Base.Controls.GARRERIARadioButton radAll;
        private GARRERIA.Base.Controls.GARRERIARadioButton radCheck_Out;
        private GARRERIA.Base.Controls.GARRERIAButton btnMessage;
        private GARRERIA.Base.Controls.GARRERIAButton btnWakeup;
        private GARRERIA.Base.Controls.GARRERIAButton btnLaundary;
        private GARRERIA.Base.Controls.GARRERIAButton btnCheck_Out;
        private GARRERIA.Base.Controls.GARRERIAButton btnCheck_In;
        private GARRERIA.Base.Controls.GARRERIAButton btnEdit;
        private GARRERIA.Base.Controls.GARRERIAButton btnDeposit;
        private GARRERIA.Base.Controls.GARRERIARadioButton radCancel;
        private GARRERIA.Base.Controls.GARRERIARadioButton radNo_Show;
        private GARRERIA.Base.Controls.GARRERIAButton btnHourlyToDaily;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancelCheckOut;

        /// <summary>
        /// Only creates the controls. No tables are loaded and no grid is bound, so Filter and the
        /// button handlers need the parameterised constructors.
        /// </summary>
        public FrmFolio_Listing()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Main constructor. InitializeComponent runs before LoadData because SetControls, BindGrid
		/// and Filter all use the designer-created controls.
		/// </summary>
		public FrmFolio_Listing(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HotelBusiness.Hotel.Ht_Folio_Manager ht_folio_manager, string tranclassid, string tranid, bool ishowdlg, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn usein)
			: base(ftsmain, ht_folio_manager, tranclassid, tranid, ishowdlg)
		{
			Tran_Class = tranclassid;
			Tran_Id = tranid;
            mUseIn = usein;
            // Every handler reads this key column to identify the folio it passes to other forms,
            // and FIND mode returns it as RetValue.
            PrKeyTranField = "PR_KEY_1";
			InitializeComponent();
            TableName = "HT_FOLIO_VIEW";
            // LoadData must come before BindGrid and SetControls, because both read the DM_*
            // lookup tables that LoadData places into DataSet.
            LoadData();
			LoadFields();
			BindGrid();
			ConfigGrid();
			LoadLayout();
            SetControls();

            // The listing only browses folios. Creating and editing go through the bottom buttons,
            // so the generic toolbar actions are hidden.
            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;

            // Fixed-purpose modes check one status radio and disable the radio group so the user
            // cannot widen the search, then fill the grid at once. In Default mode no Filter call
            // is made here, so the grid keeps the empty result of LoadData until Search is
            // pressed.
            if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.CHECK_IN_FORM)
            {
                radCheck_In.Checked = true;
                grpRadio.Enabled = false;
                Filter();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.DUEIN_FORM)
            {
                radDue_In.Checked = true;
                grpRadio.Enabled = false;
                Filter();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.DUEOUT_FORM)
            {
                radDue_Out.Checked = true;
                grpRadio.Enabled = false;
                Filter();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.FAST_CHECK_IN ||
                     mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.FAST_ALLOTMENT)
            {
                Filter();
            }
		}

        /// <summary>
        /// Variant opened with a booking manager instead of a folio manager. It always passes true
        /// as the base's dialog flag, and otherwise runs the same load sequence and mode presets as
        /// the main constructor.
        /// </summary>
        public FrmFolio_Listing(GARRERIA.Base.Systems.GARRERIAMain ftsmain, GARRERIA.HotelBusiness.Hotel.Ht_Booking_Individual_Manager ht_booking_individual_manager, string tranclassid, string tranid, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn usein)
            : base(ftsmain, ht_booking_individual_manager, tranclassid, tranid, true)
        {
            Tran_Class = tranclassid;
            Tran_Id = tranid;
            mUseIn = usein;
            PrKeyTranField = "PR_KEY_1";
            InitializeComponent();
            TableName = "HT_FOLIO_VIEW";
            LoadData();
            LoadFields();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();

            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;

            if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.CHECK_IN_FORM)
            {
                radCheck_In.Checked = true;
                grpRadio.Enabled = false;
                Filter();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.DUEIN_FORM)
            {
                radDue_In.Checked = true;
                grpRadio.Enabled = false;
                Filter();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.DUEOUT_FORM)
            {
                radDue_Out.Checked = true;
                grpRadio.Enabled = false;
                Filter();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.FAST_CHECK_IN ||
                     mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.FAST_ALLOTMENT)
            {
                Filter();
            }
        }

        /// <summary>
        /// Loads the data from database.
        /// </summary>
        public override void LoadData()
        {
            // The 1=0 condition returns no rows but still gives DataTable the view's column
            // schema, so the grid can be built before any search.
            DataSet = new DataSet();
            SqlQuery = "select * from " + TableName + " where 1=0";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // With no ObjectManager, all four lookup tables are read from the database: active
            // room classes, countries and organizations, and every room.
            if (ObjectManager == null)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            else
            {
                // When a manager exists, each lookup table is reused from its DataSet if present.
                // Copy() is required because a DataTable can belong to only one DataSet, and
                // adding the original would throw.
                if (ObjectManager.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
                }
                else
                {
                    DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ORGANIZATION"].Copy());
                }
                if (ObjectManager.DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
                }
                else
                {
                    DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ROOM_CLASS"].Copy());
                }
                if (ObjectManager.DataSet.Tables.IndexOf("DM_ROOM") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME", "1=1");
                }
                else
                {
                    DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_ROOM"].Copy());
                }
                if (ObjectManager.DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
                }
                else
                {
                    DataSet.Tables.Add(ObjectManager.DataSet.Tables["DM_COUNTRY"].Copy());
                }
            }
        }

        /// <summary>
        /// Binds the three filter combos to the lookup tables loaded by LoadData, showing names
        /// while storing IDs. Their EditValue is the ID that Filter passes as a parameter.
        /// </summary>
        private void SetControls()
        {
            cboCountry_Id.Set(GARRERIAMain, "DM_COUNTRY", DataSet, "COUNTRY_ID", "COUNTRY_NAME", ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.MODE_COMBOXTOGRID);
            cboRoom_Class_Id.Set(GARRERIAMain, "DM_ROOM_CLASS", DataSet, "ROOM_CLASS_ID", "ROOM_CLASS_NAME", ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.MODE_COMBOXTOGRID);
            cboRoom_Id.Set(GARRERIAMain, "DM_ROOM", DataSet, "ROOM_ID", "ROOM_NAME", ComboComType.NameOnly, false, GARRERIA.Base.Controls.GARRERIAComboCom.GARRERIAComboComMode.MODE_COMBOXTOGRID);
        }

        /// <summary>
        /// Loads the fields.
        /// </summary>
        public override void LoadFields()
        {
            // Declares the grid's fields. ARRIVE_TIME and DEPART_TIME are not among the columns
            // Filter selects; their text comes from ViewGrid_CustomUnboundColumnData, which
            // combines the hour and minute columns.
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_1", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNTRY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARRIVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARRIVE_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPART_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPART_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_FIRST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_LAST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_NAME", DbType.String, false));
        }

        /// <summary>
        /// Binds the database to the grid.
        /// </summary>
        public override void BindGrid()
        {
            // Column setup must follow CreateGrid and come before BindData. Lookup columns show
            // names from the DM_* tables while the row keeps the ID.
            grid.CreateGrid(DataSet, DataTable, TableName);
            grid.SetTextColumn(GetFieldInfo("PR_KEY_1"), false);
            grid.SetTextColumn(GetFieldInfo("TRAN_ID"), true);
            grid.SetTextColumn(GetFieldInfo("TRAN_NO"), true);
            grid.SetDateColumn(GetFieldInfo("TRAN_DATE"));
            grid.SetComboMultiColumn(GetFieldInfo("COUNTRY_ID"), DataSet.Tables["DM_COUNTRY"], "COUNTRY_NAME", "COUNTRY_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(GetFieldInfo("MARKET_ID"), DataSet.Tables["DM_MARKET"], "MARKET_NAME", "MARKET_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(GetFieldInfo("ROOM_CLASS_ID"), DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, false);
            grid.SetComboMultiColumn(GetFieldInfo("ROOM_ID"), DataSet.Tables["DM_ROOM"], "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly, false);
            // STATUS is bound to a fixed list built from the folio status enum, not a table, so
            // raw status codes display as readable text.
            grid.SetComboMultiColumn(GetFieldInfo("STATUS"), GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatusToBind.GetFolioStatusList(GARRERIAMain));
            grid.SetDateColumn(GetFieldInfo("ARRIVE_DATE"));
            grid.SetTextColumn(GetFieldInfo("ARRIVE_TIME"), false);
            grid.SetDateColumn(GetFieldInfo("DEPART_DATE"));
            grid.SetTextColumn(GetFieldInfo("DEPART_TIME"), false);
            grid.SetTextColumn(GetFieldInfo("GUEST_FIRST_NAME"), false);
            grid.SetTextColumn(GetFieldInfo("GUEST_LAST_NAME"), false);
            grid.SetTextColumn(GetFieldInfo("FIRST_NAME"), false);
            grid.SetTextColumn(GetFieldInfo("LAST_NAME"), false);
            grid.BindData();            
            grid.ViewGrid.UpdateSummary();
            // The handler is attached after binding, and it supplies the two time columns from
            // then on.
            grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
        }

        /// <summary>
        /// Supplies display text for the unbound time columns. For example, ARRIVE_HOUR 14 and
        /// ARRIVE_MINUTE 5 give Number2String(14) + ":" + Number2String(5). A DBNull hour or minute
        /// is treated as 0, so a row missing both shows the formatting of 0:0 instead of failing.
        /// </summary>
        void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                DataRow dr = grid.ViewGrid.GetDataRow(e.RowHandle);
                // GetDataRow returns null for handles that have no data row, so there is nothing
                // to format.
                if (dr == null)
                    return;
                UnboundColumnType unboundType = e.Column.UnboundType;
                // Only read requests for string columns are answered. Values the grid tries to set
                // are ignored, which makes the time columns display-only.
                if (unboundType == UnboundColumnType.String && e.IsGetData)
                {
                    if (e.Column.FieldName == "ARRIVE_TIME")
                    {
                        e.Value = Functions.Number2String(Convert.ToInt32(dr["ARRIVE_HOUR"] == DBNull.Value ? 0 : dr["ARRIVE_HOUR"])) + ":" + Functions.Number2String(Convert.ToInt32(dr["ARRIVE_MINUTE"] == DBNull.Value ? 0 : dr["ARRIVE_MINUTE"]));
                    }
                    else if (e.Column.FieldName == "DEPART_TIME")
                    {
                        e.Value = Functions.Number2String(Convert.ToInt32(dr["DEPART_HOUR"] == DBNull.Value ? 0 : dr["DEPART_HOUR"])) + ":" + Functions.Number2String(Convert.ToInt32(dr["DEPART_MINUTE"] == DBNull.Value ? 0 : dr["DEPART_MINUTE"]));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to the shared exception manager instead of propagating out of
                // the grid's event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

		// Filter data with the condition
		public override void Filter()
		{
			// Empties the bound table before the reload, so each search shows only the new result
			// set.
			DataTable.Clear();

            // Every search is limited to rows allowed by the organization filter, built from
            // DM_ORGANIZATION, and to primary rows (IS_PRIMARY = 1). DISTINCT removes duplicate
            // rows the view may return.
            SqlQuery = "SELECT DISTINCT PR_KEY_1,TRAN_ID,TRAN_NO,TRAN_DATE,COUNTRY_ID,MARKET_ID,ROOM_CLASS_ID,ROOM_ID,STATUS,ARRIVE_DATE,ARRIVE_HOUR,ARRIVE_MINUTE,DEPART_DATE,DEPART_HOUR,DEPART_MINUTE,FIRST_NAME,LAST_NAME,GUEST_FIRST_NAME,GUEST_LAST_NAME,HOURLY from " + TableName + " WHERE " +
               Dm_Organization.GetOrganizationFilter(GARRERIAMain,DataSet.Tables["DM_ORGANIZATION"]) +  
			   " AND IS_PRIMARY =1 ";

            // Fast allotment lists only daily folios whose PR_KEY_BOOKING_DETAIL has no row in
            // HT_BOOKING_DETAIL. Fast check-in lists only hourly folios.
            if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.FAST_ALLOTMENT)
            {
                SqlQuery += " and PR_KEY_BOOKING_DETAIL not in (SELECT PR_KEY FROM HT_BOOKING_DETAIL) and HOURLY = 0";
            }
            if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.FAST_CHECK_IN)
            {
                SqlQuery += " and HOURLY = 1";
            }

			// Each non-blank text or combo filter adds a named placeholder here. The matching
			// parameter value is added later under the identical condition, so the two blocks must
			// be changed together or the command will have an unbound placeholder or an unused
			// parameter.
			if (txtGuest_First_Name.Textbox.EditValue != null && txtGuest_First_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                SqlQuery += " and GUEST_FIRST_NAME like " + GARRERIAMain.BuildParameterName("GUEST_FIRST_NAME");
            }
            if (txtGuest_Last_Name.Textbox.EditValue != null && txtGuest_Last_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                SqlQuery += " and GUEST_LAST_NAME like " + GARRERIAMain.BuildParameterName("GUEST_LAST_NAME");
            }
            if (cboCountry_Id.ComboBox.EditValue != null && cboCountry_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                SqlQuery += " and COUNTRY_ID = " + GARRERIAMain.BuildParameterName("COUNTRY_ID");
            }
            if (cboRoom_Class_Id.ComboBox.EditValue != null && cboRoom_Class_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                SqlQuery += " and ROOM_CLASS_ID = " + GARRERIAMain.BuildParameterName("ROOM_CLASS_ID");
            }
            if (cboRoom_Id.ComboBox.EditValue != null && cboRoom_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                SqlQuery += " and ROOM_ID = " + GARRERIAMain.BuildParameterName("ROOM_ID");
            }
            // Status radios append the enum name as a string literal. radAll adds no status clause
            // at all.
            if (radBooking.Checked == true)
            {
                SqlQuery += " and STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'";
            }
            if (radNo_Show.Checked == true)
            {
                SqlQuery += " and STATUS = '" + HotelEnum.FolioStatus.NOSHOW.ToString() + "'";
            }
            if (radCancel.Checked == true)
            {
                SqlQuery += " and STATUS = '" + HotelEnum.FolioStatus.CANCEL.ToString() + "'";
            }
            // Due in means arriving today; the date is supplied later as a parameter. When opened
            // as the due-in screen, it also requires STATUS BOOKING, so guests already checked in
            // drop out.
            if (radDue_In.Checked == true)
            {
                if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.DUEIN_FORM)
                {
                    SqlQuery += " and ARRIVE_DATE = " + GARRERIAMain.BuildParameterName("ARRIVE_DATE") + " and STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'";
                }
                else
                {
                    SqlQuery += " and ARRIVE_DATE = " + GARRERIAMain.BuildParameterName("ARRIVE_DATE");
                }
            }
            if (radCheck_In.Checked == true)
            {
                SqlQuery += " and STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
            }
            // Due out uses >=, so it matches a departure today or any later date. The due-out
            // screen further limits this to checked-in folios.
            if (radDue_Out.Checked == true)
            {
                if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioListingUseIn.DUEOUT_FORM)
                {
                    SqlQuery += " and DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE") + " and STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
                }
                else
                {
                    SqlQuery += " and DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE");
                }
            }
            if (radCheck_Out.Checked == true)
            {
                SqlQuery += " and STATUS = '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "'";
            }
            // A date range applies only when both its From and To are filled; a single bound is
            // ignored. These dates go into the SQL through Functions.ParseDate, not as parameters.
            if (dateArrive_From.DateTime.EditValue != null && dateArrive_From.DateTime.EditValue.ToString().Trim() != string.Empty &&
                dateArrive_To.DateTime.EditValue != null && dateArrive_To.DateTime.EditValue.ToString().Trim() != string.Empty)
            {
                SqlQuery += " and ARRIVE_DATE >= " + Functions.ParseDate((DateTime)dateArrive_From.DateTime.EditValue) + " and ARRIVE_DATE <= " + Functions.ParseDate((DateTime)dateArrive_To.DateTime.EditValue);
            }
            if (dateDepart_From.DateTime.EditValue != null && dateDepart_From.DateTime.EditValue.ToString().Trim() != string.Empty &&
                dateDepart_To.DateTime.EditValue != null && dateDepart_To.DateTime.EditValue.ToString().Trim() != string.Empty)
            {
                SqlQuery += " and DEPART_DATE >= " + Functions.ParseDate((DateTime)dateDepart_From.DateTime.EditValue) + " and DEPART_DATE <= " + Functions.ParseDate((DateTime)dateDepart_To.DateTime.EditValue);
            }
			// Orders the result by transaction date, then transaction number.
			SqlQuery += " ORDER BY TRAN_DATE,TRAN_NO";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SqlQuery);

            // Both due filters compare against DateTime.Today, read at the moment of the search.
            if (radDue_In.Checked == true)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, DateTime.Today);
            }
            if (radDue_Out.Checked == true)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DEPART_DATE", DbType.Date, DateTime.Today);
            }
            if (txtGuest_First_Name.Textbox.EditValue != null && txtGuest_First_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                // Name values are wrapped in % so LIKE matches anywhere in the name. For example,
                // "an" becomes "%an%". Combo IDs are trimmed and matched exactly.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "GUEST_FIRST_NAME", DbType.String, "%" + txtGuest_First_Name.Textbox.EditValue.ToString() + "%");
            }
            if (txtGuest_Last_Name.Textbox.EditValue != null && txtGuest_Last_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "GUEST_LAST_NAME", DbType.String, "%" + txtGuest_Last_Name.Textbox.EditValue.ToString() + "%");
            }
            if (cboCountry_Id.ComboBox.EditValue != null && cboCountry_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "COUNTRY_ID", DbType.String, cboCountry_Id.ComboBox.EditValue.ToString().Trim());
            }
            if (cboRoom_Class_Id.ComboBox.EditValue != null && cboRoom_Class_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ROOM_CLASS_ID", DbType.String, cboRoom_Class_Id.ComboBox.EditValue.ToString().Trim());
            }
            if (cboRoom_Id.ComboBox.EditValue != null && cboRoom_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ROOM_ID", DbType.String, cboRoom_Id.ComboBox.EditValue.ToString().Trim());
            }
            // The table is reloaded into the same DataSet name. The reference is then taken again
            // so DataTable points at the refreshed table, and summaries are recalculated for the
            // new rows.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];            
            grid.ViewGrid.UpdateSummary();
		}

		public override void LoadTransaction(string tranid, object key)
		{		
		}

        /// <summary>
        /// Attached to the booking edit form's RefreshList event in btnEdit_Click. It forwards the
        /// event arguments to the base form's refresh logic.
        /// </summary>
        private void RefreshList(object sender , GARRERIA.Base.Forms.RefreshListEventArgs e)
        {
            try
            {
                this.RefreshList(e);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// UpdateInfo follows Filter so the button states match the row focused after the reload.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Filter();
                UpdateInfo();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Acts only on a real focused row (handle &gt;= 0). In FIND mode the button selects a
        /// folio: it sets Ok and RetValue to PR_KEY_1 and hides the form for the caller to read. In
        /// other modes it opens the folio's billing dialog.
        /// </summary>
        private void btnBilling_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                    if (Mode == GARRERIA.Base.Classes.FindMode.FIND)
                    {
                        Ok = true;
                        RetValue = dr[PrKeyTranField];
                        Hide();
                    }
                    else
                    {
                        FrmFolio_Billing pForm = new FrmFolio_Billing(GARRERIAMain, "BILLING", dr[PrKeyTranField], GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioBillingUseIn.BILLING_FOLIO);
                        pForm.UpdateInfo();
                        pForm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets every bottom button from the focused row's status. Any case without a usable row
        /// disables them all.
        /// </summary>
        private void UpdateInfo()
        {
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null && dr.RowState != DataRowState.Deleted)
                {
                    // A booking can be checked in only when it arrives today and already has a
                    // ROOM_ID assigned. Billing, services, deposit and cancel-checkout stay off.
                    // The cast requires HOURLY to come back as Int16; a value of 1 enables
                    // converting an hourly stay to daily.
                    if ((string)dr["STATUS"] == HotelEnum.FolioStatus.BOOKING.ToString())
                    {
                        if ((DateTime)dr["ARRIVE_DATE"] == DateTime.Today && dr["ROOM_ID"].ToString().Trim() != string.Empty)
                        {
                            btnCheck_In.Enabled = true;
                        }
                        else
                        {
                            btnCheck_In.Enabled = false;
                        }
                        btnCheck_Out.Enabled = false;
                        btnBilling.Enabled = false;
                        btnMessage.Enabled = false;
                        btnWakeup.Enabled = false;
                        btnLaundary.Enabled = false;
                        btnEdit.Enabled = true;
                        btnDeposit.Enabled = false;
                        btnCancelCheckOut.Enabled = false;

                        if ((Int16)dr["HOURLY"] == 1)
                        {
                            btnHourlyToDaily.Enabled = true;
                        }
                        else
                        {
                            btnHourlyToDaily.Enabled = false;
                        }
                    }
                    else if ((string)dr["STATUS"] == HotelEnum.FolioStatus.CHECKIN.ToString())
                    {
                        // For checked-in folios, Check-in stays available only when
                        // Ht_Folio.CheckInEnable allows it for this key; in that case
                        // btnCheck_In_Click reopens the check-in form. Check-out, billing,
                        // services, edit and deposit are all enabled.
                        if (GARRERIA.HotelBusiness.Hotel.Ht_Folio.CheckInEnable(GARRERIAMain, dr[PrKeyTranField]))
                        {
                            btnCheck_In.Enabled = true;
                        }
                        else
                        {
                            btnCheck_In.Enabled = false;
                        }
                        btnCheck_Out.Enabled = true;
                        btnBilling.Enabled = true;
                        btnMessage.Enabled = true;
                        btnWakeup.Enabled = true;
                        btnLaundary.Enabled = true;
                        btnEdit.Enabled = true;
                        btnDeposit.Enabled = true;
                        btnCancelCheckOut.Enabled = false;
                        if ((Int16)dr["HOURLY"] == 1)
                        {
                            btnHourlyToDaily.Enabled = true;
                        }
                        else
                        {
                            btnHourlyToDaily.Enabled = false;
                        }
                    }
                    else
                    {
                        // Check-out, no-show, cancel and any other status lose check-in and
                        // check-out. A checked-out folio keeps billing, and it allows cancelling
                        // the check-out only on its departure day before noon. For example,
                        // departing today, the button is enabled at 11:59 and disabled from 12:00.
                        btnCheck_In.Enabled = false;
                        btnCheck_Out.Enabled = false;
                        if ((string)dr["STATUS"] == HotelEnum.FolioStatus.CHECKOUT.ToString())
                        {
                            btnBilling.Enabled = true;
                            if ((DateTime)dr["DEPART_DATE"] == DateTime.Today && DateTime.Now.Hour < 12)
                            {
                                btnCancelCheckOut.Enabled = true;
                            }
                            else
                            {
                                btnCancelCheckOut.Enabled = false;
                            }
                        }
                        else
                        {
                            btnBilling.Enabled = false;
                            btnCancelCheckOut.Enabled = false;
                        }
                        btnMessage.Enabled = false;
                        btnWakeup.Enabled = false;
                        btnLaundary.Enabled = false;
                        btnEdit.Enabled = false;
                        btnDeposit.Enabled = false;
                        btnHourlyToDaily.Enabled = false;
                    }

                }
                else
                {
                    // A null or deleted row gets the same all-disabled state as having no focused
                    // row.
                    btnCheck_In.Enabled = false;
                    btnCheck_Out.Enabled = false;
                    btnBilling.Enabled = false;
                    btnMessage.Enabled = false;
                    btnWakeup.Enabled = false;
                    btnLaundary.Enabled = false;
                    btnEdit.Enabled = false;
                    btnDeposit.Enabled = false;
                    btnCancelCheckOut.Enabled = false;
                    btnHourlyToDaily.Enabled = false;
                }
            }
            else
            {
                btnCheck_In.Enabled = false;
                btnCheck_Out.Enabled = false;
                btnBilling.Enabled = false;
                btnMessage.Enabled = false;
                btnWakeup.Enabled = false;
                btnLaundary.Enabled = false;
                btnEdit.Enabled = false;
                btnDeposit.Enabled = false;
                btnCancelCheckOut.Enabled = false;
                btnHourlyToDaily.Enabled = false;
            }
        }

        /// <summary>
        /// Hooks button refresh onto the base footer update, so every footer refresh also
        /// re-evaluates the buttons for the focused row.
        /// </summary>
        public override void SetTextFooter()
        {
            base.SetTextFooter();
            UpdateInfo();
        }

        /// <summary>
        /// The security check runs before the row is read. Only CHECKIN and BOOKING rows open the
        /// check-in form; other statuses do nothing.
        /// </summary>
        private void btnCheck_In_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_CHECK_IN, DataAction.ExecuteAction);

                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if ((string)dr["STATUS"] == HotelEnum.FolioStatus.CHECKIN.ToString())
                {
                    FrmCheckIn pForm = new FrmCheckIn(GARRERIAMain, dr[PrKeyTranField]);
                    pForm.ShowDialog();
                }
                else if ((string)dr["STATUS"] == HotelEnum.FolioStatus.BOOKING.ToString())
                {
                    // A booking is checked in only if its room is not out of order today, not
                    // Dirty or Inspected, and not currently Occupied or MultiStays. Each failure
                    // throws a keyed GARRERIAException, which the catch below passes to the
                    // exception manager.
                    if (GARRERIA.HotelBusiness.Hotel.Ht_Room_Out_Of_Order.GetOutOfOrder(GARRERIAMain, (string)dr["ROOM_ID"], DateTime.Today))
                    {
                        throw new GARRERIAException("ROOM_OUT_OF_ORDER");
                    }
                    GARRERIA.Base.Dar.Object.RoomStatus roomStatus = GARRERIA.HotelBusiness.Hotel.Ht_Room_Status.GetRoomStatus(GARRERIAMain, (string)dr["ROOM_ID"]);
                    if (roomStatus == RoomStatus.Dirty)
                    {
                        throw new GARRERIAException("ROOM_DIRTY");
                    }
                    else if (roomStatus == RoomStatus.Inspected)
                    {
                        throw new GARRERIAException("ROOM_INSPECTED");
                    }
                    GARRERIA.Base.Dar.Object.RoomStatus roomInfo = GARRERIA.HotelBusiness.Hotel.Ht_Folio.GetCurrentRoomInfo((string)dr["ROOM_ID"], GARRERIAMain).Status;
                    if (roomInfo == RoomStatus.Occupied || roomInfo == RoomStatus.MultiStays)
                    {
                        throw new GARRERIAException("ROOM_OCCUPIED");  
                    }

                    FrmCheckIn pForm = new FrmCheckIn(GARRERIAMain, dr[PrKeyTranField]);
                    pForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Check-out runs through the billing form in BILLING_FOLIO mode, the same form the Billing
        /// button opens, but only after the HT_CHECK_OUT security check.
        /// </summary>
        private void btnCheck_Out_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_CHECK_OUT, DataAction.ExecuteAction);
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                FrmFolio_Billing pForm = new FrmFolio_Billing(GARRERIAMain, "BILLING", dr[PrKeyTranField], GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioBillingUseIn.BILLING_FOLIO);
                pForm.UpdateInfo();
                pForm.ShowDialog();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the message list for the focused folio and its room. Nothing happens when no data
        /// row is focused.
        /// </summary>
        private void btnMessage_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null)
                {
                    FrmHotel_Message_List pForm = new FrmHotel_Message_List(GARRERIAMain, dr[PrKeyTranField], (string)dr["ROOM_ID"]);
                    pForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the wake-up list for the focused folio and its room.
        /// </summary>
        private void btnWakeup_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null)
                {
                    FrmHotel_Wakeup_List pForm = new FrmHotel_Wakeup_List(GARRERIAMain, dr[PrKeyTranField], (string)dr["ROOM_ID"]);
                    pForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the laundry listing limited to the focused folio's key. No manager is passed.
        /// </summary>
        private void btnLaundary_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null)
                {
                    FrmHotel_Laundary_Listing pForm = new FrmHotel_Laundary_Listing(GARRERIAMain, null, "LAUNDARY", "LAUNDARY", "LAUNDARY", dr[PrKeyTranField], true);
                    pForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shows the bottom action panel for the full listing and the due-in and due-out screens,
        /// and hides it for the fast modes. CHECK_IN_FORM matches neither branch, so the base
        /// layout decides its visibility.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (mUseIn == HotelEnum.FolioListingUseIn.Default || mUseIn == HotelEnum.FolioListingUseIn.DUEIN_FORM ||
                mUseIn == HotelEnum.FolioListingUseIn.DUEOUT_FORM)
            {
                groupBottom.Visible = true;
            }
            else if (mUseIn == HotelEnum.FolioListingUseIn.FAST_CHECK_IN || 
                mUseIn == HotelEnum.FolioListingUseIn.FAST_ALLOTMENT)
            {
                groupBottom.Visible = false;
            }
        }

        /// <summary>
        /// Opens the folio in the individual booking form. The form's RefreshList event is
        /// subscribed before ShowDialog so a save can refresh this listing. EditRecord is called
        /// first so the dialog opens in edit mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null)
                {
                    FrmHotel_Booking_Individual pForm = new FrmHotel_Booking_Individual(GARRERIAMain, HotelEnum.BookingIndividualType.FOLIO.ToString(), dr[PrKeyTranField], GARRERIA.ShareBusiness.Hotel.HotelEnum.BookingIndividualUseIn.FOLIO_LIST);
                    pForm.RefreshList += new GARRERIA.Base.Forms.RefreshListHandler(RefreshList);
                    pForm.EditRecord();
                    pForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the deposit list for the focused folio as a FOLIO deposit.
        /// </summary>
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null)
                {
                    FrmHotel_Deposit_List pForm = new FrmHotel_Deposit_List(GARRERIAMain, dr[PrKeyTranField], HotelEnum.DepositType.FOLIO, true);
                    pForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reverses a check-out after the HT_CANCEL_CHECK_OUT security check. The room must pass
        /// the same out-of-order, housekeeping and occupancy checks as a new check-in, because the
        /// guest returns to it.
        /// </summary>
        private void btnCancelCheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_CANCEL_CHECK_OUT, DataAction.ExecuteAction);
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null)
                {
                    if ((string)dr["STATUS"] == HotelEnum.FolioStatus.CHECKOUT.ToString())
                    {
                        if (GARRERIA.HotelBusiness.Hotel.Ht_Room_Out_Of_Order.GetOutOfOrder(GARRERIAMain, (string)dr["ROOM_ID"], DateTime.Today))
                        {
                            throw new GARRERIAException("ROOM_OUT_OF_ORDER");
                        }
                        RoomStatus roomStatus = GARRERIA.HotelBusiness.Hotel.Ht_Room_Status.GetRoomStatus(GARRERIAMain, (string)dr["ROOM_ID"]);
                        if (roomStatus == RoomStatus.Dirty)
                        {
                            throw new GARRERIAException("ROOM_DIRTY");
                        }
                        else if (roomStatus == RoomStatus.Inspected)
                        {
                            throw new GARRERIAException("ROOM_INSPECTED");
                        }
                        RoomStatus roomInfo = GARRERIA.HotelBusiness.Hotel.Ht_Folio.GetCurrentRoomInfo((string)dr["ROOM_ID"], GARRERIAMain).Status;
                        if (roomInfo == RoomStatus.Occupied  || roomInfo == RoomStatus.MultiStays)
                        {
                            throw new GARRERIAException("ROOM_OCCUPIED");
                        }
                        // After the user confirms, FrmCheckIn is opened with its extra true flag
                        // for this folio. Only when that form reports Ok is the button disabled
                        // and the list reloaded to show the changed status.
                        if (GARRERIAMessageBox.ShowYesNoMessage(Functions.InsertPara("MSG_CANCEL_CHECKOUT {0}", new object[] { dr["ROOM_ID"] })) == DialogResult.Yes)
                        {
                            FrmCheckIn pForm = new FrmCheckIn(GARRERIAMain, dr[PrKeyTranField], true);
                            pForm.ShowDialog();
                            if (pForm.Ok)
                            {
                                btnCancelCheckOut.Enabled = false;
                                Filter();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Converts an hourly folio to a daily one after the HT_HOURLY_TO_DAILY security check and
        /// a confirmation. The button is then disabled and the list refiltered; in the fast
        /// check-in mode, which lists only hourly folios, the converted row drops out.
        /// </summary>
        private void btnHourlyToDaily_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_HOURLY_TO_DAILY, DataAction.ExecuteAction);
                DataRow dr = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
                if (dr != null)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(Functions.InsertPara("MSG_CONVERT {0} FROM_HOURLY_TO_DAILY", new object[] { dr["ROOM_ID"] })) == DialogResult.Yes)
                    {
                        GARRERIA.HotelBusiness.Hotel.Ht_Folio.HourlyToDaily(GARRERIAMain, dr[PrKeyTranField]);
                        btnHourlyToDaily.Enabled = false;
                        Filter();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }        

        /// <summary>
        /// Disposes the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It places the filter inputs in groupBox and the action buttons in
        /// groupBottom, wires each Click handler, and starts with radAll checked, so the first
        /// Filter adds no status clause unless a mode preset changes the radio.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtGuest_First_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtGuest_Last_Name = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboCountry_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.grpGuest_Info = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.grpDate_Info = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.dateDepart_To = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateDepart_From = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateArrive_To = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateArrive_From = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.grpRoom_Info = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cboRoom_Class_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboRoom_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnBilling = new GARRERIA.Base.Controls.GARRERIAButton();
            this.grpRadio = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.radCancel = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radNo_Show = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radCheck_Out = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radDue_Out = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radCheck_In = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radDue_In = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radBooking = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radAll = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.btnCheck_In = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCheck_Out = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnLaundary = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnWakeup = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnMessage = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnEdit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDeposit = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancelCheckOut = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnHourlyToDaily = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.grpGuest_Info)).BeginInit();
            this.grpGuest_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDate_Info)).BeginInit();
            this.grpDate_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRoom_Info)).BeginInit();
            this.grpRoom_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRadio)).BeginInit();
            this.grpRadio.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl.Location = new System.Drawing.Point(0, 132);
            this.groupControl.Size = new System.Drawing.Size(978, 0);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(988, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(988, 511);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(988, 511);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(10, 0);
            this.palFill.Size = new System.Drawing.Size(978, 511);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.btnHourlyToDaily);
            this.groupBottom.Controls.Add(this.btnCancelCheckOut);
            this.groupBottom.Controls.Add(this.btnDeposit);
            this.groupBottom.Controls.Add(this.btnEdit);
            this.groupBottom.Controls.Add(this.btnMessage);
            this.groupBottom.Controls.Add(this.btnWakeup);
            this.groupBottom.Controls.Add(this.btnLaundary);
            this.groupBottom.Controls.Add(this.btnCheck_Out);
            this.groupBottom.Controls.Add(this.btnCheck_In);
            this.groupBottom.Controls.Add(this.btnBilling);
            this.groupBottom.Location = new System.Drawing.Point(0, 469);
            this.groupBottom.Size = new System.Drawing.Size(978, 42);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.grpRadio);
            this.groupBox.Controls.Add(this.btnSearch);
            this.groupBox.Controls.Add(this.grpRoom_Info);
            this.groupBox.Controls.Add(this.grpDate_Info);
            this.groupBox.Controls.Add(this.grpGuest_Info);
            this.groupBox.Size = new System.Drawing.Size(978, 132);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);
            this.groupBox.Controls.SetChildIndex(this.grpGuest_Info, 0);
            this.groupBox.Controls.SetChildIndex(this.grpDate_Info, 0);
            this.groupBox.Controls.SetChildIndex(this.grpRoom_Info, 0);
            this.groupBox.Controls.SetChildIndex(this.btnSearch, 0);
            this.groupBox.Controls.SetChildIndex(this.grpRadio, 0);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(10, 511);
            // 
            // txtGuest_First_Name
            // 
            this.txtGuest_First_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtGuest_First_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGuest_First_Name.HelpText = "";
            this.txtGuest_First_Name.LabelText = "First name";
            this.txtGuest_First_Name.Location = new System.Drawing.Point(5, 25);
            this.txtGuest_First_Name.Name = "txtGuest_First_Name";
            this.txtGuest_First_Name.Size = new System.Drawing.Size(194, 20);
            this.txtGuest_First_Name.TabIndex = 2;
            this.txtGuest_First_Name.Text = "First name";
            // 
            // txtGuest_Last_Name
            // 
            this.txtGuest_Last_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtGuest_Last_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGuest_Last_Name.HelpText = "";
            this.txtGuest_Last_Name.LabelText = "Last name";
            this.txtGuest_Last_Name.Location = new System.Drawing.Point(5, 51);
            this.txtGuest_Last_Name.Name = "txtGuest_Last_Name";
            this.txtGuest_Last_Name.Size = new System.Drawing.Size(194, 20);
            this.txtGuest_Last_Name.TabIndex = 3;
            this.txtGuest_Last_Name.Text = "Last name";
            // 
            // cboCountry_Id
            // 
            this.cboCountry_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboCountry_Id.HelpText = "";
            this.cboCountry_Id.IsChanged = false;
            this.cboCountry_Id.LabelText = "Country";
            this.cboCountry_Id.Location = new System.Drawing.Point(5, 77);
            this.cboCountry_Id.Name = "cboCountry_Id";
            this.cboCountry_Id.Size = new System.Drawing.Size(194, 20);
            this.cboCountry_Id.TabIndex = 4;
            this.cboCountry_Id.Text = "Country";
            // 
            // grpGuest_Info
            // 
            this.grpGuest_Info.Controls.Add(this.txtGuest_First_Name);
            this.grpGuest_Info.Controls.Add(this.cboCountry_Id);
            this.grpGuest_Info.Controls.Add(this.txtGuest_Last_Name);
            this.grpGuest_Info.Location = new System.Drawing.Point(12, 6);
            this.grpGuest_Info.Name = "grpGuest_Info";
            this.grpGuest_Info.Size = new System.Drawing.Size(205, 118);
            this.grpGuest_Info.TabIndex = 5;
            this.grpGuest_Info.Text = "Guest info";
            // 
            // grpDate_Info
            // 
            this.grpDate_Info.Controls.Add(this.dateDepart_To);
            this.grpDate_Info.Controls.Add(this.dateDepart_From);
            this.grpDate_Info.Controls.Add(this.dateArrive_To);
            this.grpDate_Info.Controls.Add(this.dateArrive_From);
            this.grpDate_Info.Location = new System.Drawing.Point(519, 6);
            this.grpDate_Info.Name = "grpDate_Info";
            this.grpDate_Info.Size = new System.Drawing.Size(345, 80);
            this.grpDate_Info.TabIndex = 6;
            this.grpDate_Info.Text = "Date info";
            // 
            // dateDepart_To
            // 
            this.dateDepart_To.BackColor = System.Drawing.Color.Transparent;
            this.dateDepart_To.HelpText = "";
            this.dateDepart_To.IsChanged = false;
            this.dateDepart_To.LabelText = "To";
            this.dateDepart_To.Location = new System.Drawing.Point(177, 51);
            this.dateDepart_To.Name = "dateDepart_To";
            this.dateDepart_To.Size = new System.Drawing.Size(160, 20);
            this.dateDepart_To.TabIndex = 3;
            this.dateDepart_To.Text = "To";
            // 
            // dateDepart_From
            // 
            this.dateDepart_From.BackColor = System.Drawing.Color.Transparent;
            this.dateDepart_From.HelpText = "";
            this.dateDepart_From.IsChanged = false;
            this.dateDepart_From.LabelText = "Departure from";
            this.dateDepart_From.Location = new System.Drawing.Point(5, 51);
            this.dateDepart_From.Name = "dateDepart_From";
            this.dateDepart_From.Size = new System.Drawing.Size(160, 20);
            this.dateDepart_From.TabIndex = 2;
            this.dateDepart_From.Text = "Departure from";
            // 
            // dateArrive_To
            // 
            this.dateArrive_To.BackColor = System.Drawing.Color.Transparent;
            this.dateArrive_To.HelpText = "";
            this.dateArrive_To.IsChanged = false;
            this.dateArrive_To.LabelText = "To";
            this.dateArrive_To.Location = new System.Drawing.Point(177, 25);
            this.dateArrive_To.Name = "dateArrive_To";
            this.dateArrive_To.Size = new System.Drawing.Size(160, 20);
            this.dateArrive_To.TabIndex = 1;
            this.dateArrive_To.Text = "To";
            // 
            // dateArrive_From
            // 
            this.dateArrive_From.BackColor = System.Drawing.Color.Transparent;
            this.dateArrive_From.HelpText = "";
            this.dateArrive_From.IsChanged = false;
            this.dateArrive_From.LabelText = "Arrival from";
            this.dateArrive_From.Location = new System.Drawing.Point(5, 25);
            this.dateArrive_From.Name = "dateArrive_From";
            this.dateArrive_From.Size = new System.Drawing.Size(160, 20);
            this.dateArrive_From.TabIndex = 0;
            this.dateArrive_From.Text = "Arrival from";
            // 
            // grpRoom_Info
            // 
            this.grpRoom_Info.Controls.Add(this.cboRoom_Class_Id);
            this.grpRoom_Info.Controls.Add(this.cboRoom_Id);
            this.grpRoom_Info.Location = new System.Drawing.Point(223, 6);
            this.grpRoom_Info.Name = "grpRoom_Info";
            this.grpRoom_Info.Size = new System.Drawing.Size(290, 80);
            this.grpRoom_Info.TabIndex = 7;
            this.grpRoom_Info.Text = "Room info";
            // 
            // cboRoom_Class_Id
            // 
            this.cboRoom_Class_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboRoom_Class_Id.HelpText = "";
            this.cboRoom_Class_Id.IsChanged = false;
            this.cboRoom_Class_Id.LabelText = "Room class";
            this.cboRoom_Class_Id.Location = new System.Drawing.Point(5, 25);
            this.cboRoom_Class_Id.Name = "cboRoom_Class_Id";
            this.cboRoom_Class_Id.Size = new System.Drawing.Size(280, 20);
            this.cboRoom_Class_Id.TabIndex = 1;
            this.cboRoom_Class_Id.Text = "Room class";
            // 
            // cboRoom_Id
            // 
            this.cboRoom_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboRoom_Id.HelpText = "";
            this.cboRoom_Id.IsChanged = false;
            this.cboRoom_Id.LabelText = "Room name";
            this.cboRoom_Id.Location = new System.Drawing.Point(5, 51);
            this.cboRoom_Id.Name = "cboRoom_Id";
            this.cboRoom_Id.Size = new System.Drawing.Size(198, 20);
            this.cboRoom_Id.TabIndex = 0;
            this.cboRoom_Id.Text = "Room name";
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.HelpText = "";
            this.btnSearch.Location = new System.Drawing.Point(881, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(88, 80);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnBilling
            // 
            this.btnBilling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBilling.HelpText = "";
            this.btnBilling.Location = new System.Drawing.Point(612, 6);
            this.btnBilling.Name = "btnBilling";
            this.btnBilling.Size = new System.Drawing.Size(88, 30);
            this.btnBilling.TabIndex = 10;
            this.btnBilling.Text = "Billing";
            this.btnBilling.Click += new System.EventHandler(this.btnBilling_Click);
            // 
            // grpRadio
            // 
            this.grpRadio.Controls.Add(this.radCancel);
            this.grpRadio.Controls.Add(this.radNo_Show);
            this.grpRadio.Controls.Add(this.radCheck_Out);
            this.grpRadio.Controls.Add(this.radDue_Out);
            this.grpRadio.Controls.Add(this.radCheck_In);
            this.grpRadio.Controls.Add(this.radDue_In);
            this.grpRadio.Controls.Add(this.radBooking);
            this.grpRadio.Controls.Add(this.radAll);
            this.grpRadio.Location = new System.Drawing.Point(223, 90);
            this.grpRadio.Name = "grpRadio";
            this.grpRadio.ShowCaption = false;
            this.grpRadio.Size = new System.Drawing.Size(641, 34);
            this.grpRadio.TabIndex = 11;
            this.grpRadio.Text = "Time view";
            // 
            // radCancel
            // 
            this.radCancel.AutoSize = true;
            this.radCancel.HelpText = "";
            this.radCancel.Location = new System.Drawing.Point(569, 8);
            this.radCancel.Name = "radCancel";
            this.radCancel.Size = new System.Drawing.Size(58, 17);
            this.radCancel.TabIndex = 12;
            this.radCancel.Text = "Cancel";
            this.radCancel.UseVisualStyleBackColor = true;
            // 
            // radNo_Show
            // 
            this.radNo_Show.AutoSize = true;
            this.radNo_Show.HelpText = "";
            this.radNo_Show.Location = new System.Drawing.Point(483, 8);
            this.radNo_Show.Name = "radNo_Show";
            this.radNo_Show.Size = new System.Drawing.Size(67, 17);
            this.radNo_Show.TabIndex = 11;
            this.radNo_Show.Text = "No show";
            this.radNo_Show.UseVisualStyleBackColor = true;
            // 
            // radCheck_Out
            // 
            this.radCheck_Out.AutoSize = true;
            this.radCheck_Out.HelpText = "";
            this.radCheck_Out.Location = new System.Drawing.Point(390, 8);
            this.radCheck_Out.Name = "radCheck_Out";
            this.radCheck_Out.Size = new System.Drawing.Size(74, 17);
            this.radCheck_Out.TabIndex = 10;
            this.radCheck_Out.Text = "Check out";
            this.radCheck_Out.UseVisualStyleBackColor = true;
            // 
            // radDue_Out
            // 
            this.radDue_Out.AutoSize = true;
            this.radDue_Out.HelpText = "";
            this.radDue_Out.Location = new System.Drawing.Point(308, 8);
            this.radDue_Out.Name = "radDue_Out";
            this.radDue_Out.Size = new System.Drawing.Size(63, 17);
            this.radDue_Out.TabIndex = 9;
            this.radDue_Out.Text = "Due out";
            this.radDue_Out.UseVisualStyleBackColor = true;
            // 
            // radCheck_In
            // 
            this.radCheck_In.AutoSize = true;
            this.radCheck_In.HelpText = "";
            this.radCheck_In.Location = new System.Drawing.Point(222, 8);
            this.radCheck_In.Name = "radCheck_In";
            this.radCheck_In.Size = new System.Drawing.Size(67, 17);
            this.radCheck_In.TabIndex = 8;
            this.radCheck_In.Text = "Check in";
            this.radCheck_In.UseVisualStyleBackColor = true;
            // 
            // radDue_In
            // 
            this.radDue_In.AutoSize = true;
            this.radDue_In.HelpText = "";
            this.radDue_In.Location = new System.Drawing.Point(147, 8);
            this.radDue_In.Name = "radDue_In";
            this.radDue_In.Size = new System.Drawing.Size(56, 17);
            this.radDue_In.TabIndex = 7;
            this.radDue_In.Text = "Due in";
            this.radDue_In.UseVisualStyleBackColor = true;
            // 
            // radBooking
            // 
            this.radBooking.AutoSize = true;
            this.radBooking.HelpText = "";
            this.radBooking.Location = new System.Drawing.Point(64, 8);
            this.radBooking.Name = "radBooking";
            this.radBooking.Size = new System.Drawing.Size(64, 17);
            this.radBooking.TabIndex = 6;
            this.radBooking.Text = "Booking";
            this.radBooking.UseVisualStyleBackColor = true;
            // 
            // radAll
            // 
            this.radAll.AutoSize = true;
            this.radAll.Checked = true;
            this.radAll.HelpText = "";
            this.radAll.Location = new System.Drawing.Point(9, 8);
            this.radAll.Name = "radAll";
            this.radAll.Size = new System.Drawing.Size(36, 17);
            this.radAll.TabIndex = 5;
            this.radAll.TabStop = true;
            this.radAll.Text = "All";
            this.radAll.UseVisualStyleBackColor = true;
            // 
            // btnCheck_In
            // 
            this.btnCheck_In.HelpText = "";
            this.btnCheck_In.Location = new System.Drawing.Point(5, 6);
            this.btnCheck_In.Name = "btnCheck_In";
            this.btnCheck_In.Size = new System.Drawing.Size(88, 30);
            this.btnCheck_In.TabIndex = 11;
            this.btnCheck_In.Text = "Check in";
            this.btnCheck_In.Click += new System.EventHandler(this.btnCheck_In_Click);
            // 
            // btnCheck_Out
            // 
            this.btnCheck_Out.HelpText = "";
            this.btnCheck_Out.Location = new System.Drawing.Point(96, 6);
            this.btnCheck_Out.Name = "btnCheck_Out";
            this.btnCheck_Out.Size = new System.Drawing.Size(88, 30);
            this.btnCheck_Out.TabIndex = 12;
            this.btnCheck_Out.Text = "Check out";
            this.btnCheck_Out.Click += new System.EventHandler(this.btnCheck_Out_Click);
            // 
            // btnLaundary
            // 
            this.btnLaundary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLaundary.HelpText = "";
            this.btnLaundary.Location = new System.Drawing.Point(885, 6);
            this.btnLaundary.Name = "btnLaundary";
            this.btnLaundary.Size = new System.Drawing.Size(88, 30);
            this.btnLaundary.TabIndex = 13;
            this.btnLaundary.Text = "Laundary";
            this.btnLaundary.Click += new System.EventHandler(this.btnLaundary_Click);
            // 
            // btnWakeup
            // 
            this.btnWakeup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWakeup.HelpText = "";
            this.btnWakeup.Location = new System.Drawing.Point(794, 6);
            this.btnWakeup.Name = "btnWakeup";
            this.btnWakeup.Size = new System.Drawing.Size(88, 30);
            this.btnWakeup.TabIndex = 14;
            this.btnWakeup.Text = "Wakeup";
            this.btnWakeup.Click += new System.EventHandler(this.btnWakeup_Click);
            // 
            // btnMessage
            // 
            this.btnMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMessage.HelpText = "";
            this.btnMessage.Location = new System.Drawing.Point(703, 6);
            this.btnMessage.Name = "btnMessage";
            this.btnMessage.Size = new System.Drawing.Size(88, 30);
            this.btnMessage.TabIndex = 15;
            this.btnMessage.Text = "Message";
            this.btnMessage.Click += new System.EventHandler(this.btnMessage_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.HelpText = "";
            this.btnEdit.Location = new System.Drawing.Point(187, 6);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(88, 30);
            this.btnEdit.TabIndex = 16;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDeposit
            // 
            this.btnDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeposit.HelpText = "";
            this.btnDeposit.Location = new System.Drawing.Point(521, 6);
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new System.Drawing.Size(88, 30);
            this.btnDeposit.TabIndex = 17;
            this.btnDeposit.Text = "Deposit";
            this.btnDeposit.Click += new System.EventHandler(this.btnDeposit_Click);
            // 
            // btnCancelCheckOut
            // 
            this.btnCancelCheckOut.HelpText = "";
            this.btnCancelCheckOut.Location = new System.Drawing.Point(278, 6);
            this.btnCancelCheckOut.Name = "btnCancelCheckOut";
            this.btnCancelCheckOut.Size = new System.Drawing.Size(88, 30);
            this.btnCancelCheckOut.TabIndex = 18;
            this.btnCancelCheckOut.Text = "Cancel check out";
            this.btnCancelCheckOut.Click += new System.EventHandler(this.btnCancelCheckOut_Click);
            // 
            // btnHourlyToDaily
            // 
            this.btnHourlyToDaily.HelpText = "";
            this.btnHourlyToDaily.Location = new System.Drawing.Point(369, 6);
            this.btnHourlyToDaily.Name = "btnHourlyToDaily";
            this.btnHourlyToDaily.Size = new System.Drawing.Size(88, 30);
            this.btnHourlyToDaily.TabIndex = 19;
            this.btnHourlyToDaily.Text = "Hourly to daily";
            this.btnHourlyToDaily.Click += new System.EventHandler(this.btnHourlyToDaily_Click);
            // 
            // FrmFolio_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(988, 537);
            this.Name = "FrmFolio_Listing";
            this.Text = "Folio listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.grpGuest_Info)).EndInit();
            this.grpGuest_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDate_Info)).EndInit();
            this.grpDate_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpRoom_Info)).EndInit();
            this.grpRoom_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpRadio)).EndInit();
            this.grpRadio.ResumeLayout(false);
            this.grpRadio.PerformLayout();
            this.ResumeLayout(false);
        }
	}
}
