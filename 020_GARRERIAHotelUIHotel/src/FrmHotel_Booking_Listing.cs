/*
 * Shows hotel bookings from the HT_BOOKING_VIEW view in a searchable grid and lets the user run
 * group actions on the focused booking: check in, check out, billing and deposit. Construction
 * runs a fixed chain. The designer controls are built, LoadData fills a DataSet with the empty
 * view schema plus lookup tables, LoadFields and BindGrid describe and bind the columns,
 * SetControls binds the country and market combos to those lookups, and Filter loads the first
 * result set. Each Search rebuilds the query from the guest, date and status controls. UpdateInfo
 * then enables the four action buttons from the focused row, and every action handler reads that
 * same row's key. The mUseIn mode decides whether the action bar is shown or the form works as a
 * row picker that hands a key back to its caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Business;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHotel_Booking_Listing : FrmBase2Listing
    {
        /// <summary>
        /// Selects how the form behaves. Normal makes LoadLayout show the bottom action buttons.
        /// JustView hides the toolbar choice item and makes ChooseRow hand the picked row back to
        /// the caller. Any other value takes neither branch.
        /// </summary>
        private HotelEnum.BookingListingUseIn mUseIn;
        /// <summary>
        /// Room class that UpdateInfo compares with each focused row's ROOM_CLASS_ID; it stays
        /// empty unless the room-class constructor supplies one.
        /// </summary>
        private string mRoom_Class_Id = string.Empty;
        /// <summary>
        /// Set by UpdateInfo to true only when the focused row can be checked in or checked out and
        /// its ROOM_CLASS_ID equals mRoom_Class_Id; every other path resets it to false.
        /// </summary>
        private bool mFolioAttach;

        private System.ComponentModel.IContainer components;
        private GARRERIAButton btnCheck_Out;
        private GARRERIAButton btnCheck_In;
        private GARRERIAButton btnBilling;
        private GARRERIAGroupBox grpGuest_Info;
        private GARRERIATextCom txtFirst_Name;
        private GARRERIAComboCom cboCountry_Id;
        private GARRERIATextCom txtLast_Name;
        private GARRERIAGroupBox grpDate_Info;
        private GARRERIADateCom dateDepart_To;
        private GARRERIADateCom dateDepart_From;
        private GARRERIADateCom dateArrive_To;
        private GARRERIADateCom dateArrive_From;
        private GARRERIAButton btnSearch;
        private GARRERIAComboCom cboMarket_Id;
        private GARRERIAButton btnDeposit;
        private GARRERIAGroupBox grpRadio;
        /// <summary>
        /// Status filters read by Filter: radAll, which starts checked, adds no STATUS condition,
        /// and each of the other four adds one equality test.
        /// </summary>
        private GARRERIARadioButton radCancel;
        private GARRERIARadioButton radNo_Show;
        private GARRERIARadioButton radDraft;
        private GARRERIARadioButton radConfirm;
        private GARRERIARadioButton radAll;

        /// <summary>
        /// Builds only the designer controls: it loads no data, binds no grid and leaves mUseIn at
        /// the enum's default value.
        /// </summary>
        public FrmHotel_Booking_Listing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the listing in the given mode with no room class, so mFolioAttach can only become
        /// true for rows whose ROOM_CLASS_ID is an empty string.
        /// </summary>
        public FrmHotel_Booking_Listing(GARRERIAMain ftsmain, Ht_Booking_Manager ht_bookingmanager, string tranclassid, string tranid, bool ishowdlg,
            HotelEnum.BookingListingUseIn usein) :
            base(ftsmain, ht_bookingmanager, tranclassid, tranid, ishowdlg)
        {
            mRoom_Class_Id = string.Empty;

            /// Tran_class & tran_id sử dụng để tạo giao dịch trong trường hợp khai báo 
            /// frm danh dụng truyền vào
            this.Tran_Class = tranclassid;
            // NewTransaction later passes Tran_Id to FrmHotel_Booking; an empty value makes New do
            // nothing.
            this.Tran_Id = tranid;
            this.mUseIn = usein;

            InitializeComponent();

            /// Configure form         
            this.TableName = "HT_BOOKING_VIEW";
            // The order matters. TableName must be set before LoadData builds its query, and
            // LoadData must run before BindGrid and SetControls because both read tables it places
            // in DataSet. InitializeComponent must already have created the controls that
            // SetControls and Filter read.
            LoadData();
            LoadFields();
            BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            /// Filter data
            Filter();
        }

        /// <summary>
        /// Opens the listing for picking, with a room class that UpdateInfo compares against each
        /// focused row through mFolioAttach.
        /// </summary>
        public FrmHotel_Booking_Listing(GARRERIAMain ftsmain, Ht_Booking_Manager ht_bookingmanager, string tranclassid, string tranid, string roomclassid, bool ishowdlg) : 
            base(ftsmain, ht_bookingmanager, tranclassid, tranid, ishowdlg)
        {
            mRoom_Class_Id = string.Empty;

            /// Tran_class & tran_id sử dụng để tạo giao dịch trong trường hợp khai báo 
            /// frm danh dụng truyền vào
            this.Tran_Class = tranclassid;
            this.Tran_Id = tranid;

            this.mRoom_Class_Id = roomclassid;
            // JustView is forced here whatever the caller wants, so LoadLayout hides the choice
            // item and ChooseRow returns the chosen row instead of running the base behaviour.
            this.mUseIn = HotelEnum.BookingListingUseIn.JustView;

            InitializeComponent();

            /// Configure form         
            this.TableName = "HT_BOOKING_VIEW";
            // Same setup chain as the other constructor, kept in the same order for the same
            // reasons.
            LoadData();
            LoadFields();
            BindGrid();
            this.ConfigGrid();
            this.LoadLayout();
            this.SetControls();

            /// Filter data
            Filter();
        }
        /// <summary>
        /// Binds the country and market combos to the DM_COUNTRY and DM_MARKET tables in DataSet,
        /// giving each its id column and name column. It relies on LoadData having already added
        /// those tables.
        /// </summary>
        private void SetControls()
        {
            /// Country
            cboCountry_Id.Set(base.GARRERIAMain, "DM_COUNTRY", base.DataSet, "COUNTRY_ID", "COUNTRY_NAME", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Handle);
            /// Market
            cboMarket_Id.Set(base.GARRERIAMain, "DM_MARKET", base.DataSet, "MARKET_ID", "MARKET_NAME", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Handle);
        }

        /// <summary>
        /// Creates a fresh DataSet that holds the empty booking view table and the three lookup
        /// tables the filters and combos need.
        /// </summary>
        public override void LoadData()
        {
            /// Init dataset & table collection
            this.DataSet = new DataSet();
            // The 1=0 condition returns no rows, so this load only brings the view's columns; the
            // grid is built on that schema and Filter fills it later.
            this.SqlQuery = "select * from " + this.TableName + " where 1=0";
            this.GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery), this.DataSet, this.TableName);
            // The DataSet was created empty just above, so the view table exists only after
            // LoadDataSet has run and must be fetched from it afterwards.
            this.DataTable = this.DataSet.Tables[this.TableName];

            /// Init table information cache 
            if (this.ObjectManager == null)
            {
                // Without an object manager, all three lookups come from TableManager. Here
                // DM_MARKET uses the condition 1=1, so inactive markets are loaded too, whereas
                // the other branch loads only markets with ACTIVE=1.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "1=1");
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            else
            {
                /// Init table ORGANIZATION
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                {
                    // Each lookup is reused from the object manager's DataSet when that DataSet
                    // already holds it, and is otherwise loaded from TableManager.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
                }
                else
                {
                    // Copy is required because an ADO.NET DataTable can belong to only one
                    // DataSet, so adding the manager's own table would throw. Working on a copy
                    // also keeps changes made here out of the manager's table.
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_ORGANIZATION"].Copy());
                }
                /// Init table MARKET
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_MARKET") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
                }
                else
                {
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_MARKET"].Copy());
                }
                /// Init table COUNTRY
                if (this.ObjectManager.DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
                }
                else
                {
                    this.DataSet.Tables.Add(this.ObjectManager.DataSet.Tables["DM_COUNTRY"].Copy());
                }
            }
        }

        public override void LoadFields()
        {
            // Builds a new list on every call, replacing any previous one. Each entry pairs a view
            // column with its DbType; the Currency entries include QUANTITY and PAX, which
            // BindGrid still shows with no decimals.
            this.FieldCollection = new List<FieldInfo>();

            /// Header fields
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_CTU", DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BOOKING_TYPE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ARRIVE_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPART_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELEASE_DAYS", DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELEASE_DATE", DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MARKET_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MARKET_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RATE_TYPE_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_TYPE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_RATE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMISSION_TYPE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMISSION_RATE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_RATE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVICE_RATE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FIRST_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COUNTRY_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COUNTRY_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PHONE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FAX", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMAIL", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency, false));            
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEASON_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SEASON_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", DbType.Int32, false));
            /// Detail fields
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_CLASS_ID", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_CLASS_NAME", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUMBER_ROOM", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NUMBER_ROOM_AVAIL", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAX", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_ORIG", DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMISSION_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMISSION_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVICE_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVICE_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
        }

        public override void BindGrid()
        {
            // Decimal places come from system variables and are unboxed with an (int) cast, so
            // each variable must hold a boxed Int32; a value of any other boxed type throws
            // InvalidCastException here.
            int aDecimal_qty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int aDecimal_price = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int aDecimal_price_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int aDecimal_amount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int aDecimal_amount_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // The grid is created on the DataSet and view table first, then each column is
            // configured, and BindData runs only after all of them are set.
            this.grid.CreateGrid(this.DataSet, this.DataTable, this.TableName);
            this.grid.SetTextColumn(this.GetFieldInfo("PR_KEY_CTU"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("TRAN_ID"), true);
            this.grid.SetTextColumn(this.GetFieldInfo("TRAN_NO"), false);
            this.grid.SetDateColumn(this.GetFieldInfo("TRAN_DATE"));
            this.grid.SetDateColumn(this.GetFieldInfo("ARRIVE_DATE"));
            this.grid.SetDateColumn(this.GetFieldInfo("DEPART_DATE"));
            this.grid.SetDateColumn(this.GetFieldInfo("RELEASE_DATE"));
            this.grid.SetNumberColumn(this.GetFieldInfo("RELEASE_DAYS"), 0);
            this.grid.SetTextColumn(this.GetFieldInfo("MARKET_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("MARKET_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("PR_DETAIL_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("PR_DETAIL_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("FIRST_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("LAST_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("ADDRESS"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("COUNTRY_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("COUNTRY_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("PHONE"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("FAX"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("EMAIL"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("SEASON_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("SEASON_NAME"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("COMMENTS"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("STATUS"), false);
            this.grid.SetNumberColumn(this.GetFieldInfo("LIST_ORDER"), 0);
            this.grid.SetTextColumn(this.GetFieldInfo("ROOM_CLASS_ID"), false);
            this.grid.SetTextColumn(this.GetFieldInfo("ROOM_CLASS_NAME"), false);
            this.grid.SetNumberColumn(this.GetFieldInfo("NUMBER_ROOM"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("NUMBER_ROOM_AVAIL"), 0);
            this.grid.SetTextColumn(this.GetFieldInfo("DESCRIPTION"), false);
            this.grid.SetNumberColumn(this.GetFieldInfo("QUANTITY"), 0);
            this.grid.SetNumberColumn(this.GetFieldInfo("PAX"), 0);
            // Plain columns take the DECIMAL_PRICE and DECIMAL_AMOUNT settings, and the _ORIG
            // columns take the matching _ORIG settings. For example, with DECIMAL_AMOUNT 2 and
            // DECIMAL_AMOUNT_ORIG 0, an AMOUNT of 12.5 is shown as 12.50 while AMOUNT_ORIG shows
            // no decimals.
            this.grid.SetNumberColumn(this.GetFieldInfo("UNIT_PRICE"), aDecimal_price);
            this.grid.SetNumberColumn(this.GetFieldInfo("UNIT_PRICE_ORIG"), aDecimal_price_orig);
            this.grid.SetNumberColumn(this.GetFieldInfo("AMOUNT"), aDecimal_amount);
            this.grid.SetNumberColumn(this.GetFieldInfo("AMOUNT_ORIG"), aDecimal_amount_orig);

            this.grid.SetNumberColumn(this.GetFieldInfo("DISCOUNT_AMOUNT"), aDecimal_amount);
            this.grid.SetNumberColumn(this.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), aDecimal_amount_orig);
            this.grid.SetNumberColumn(this.GetFieldInfo("COMMISSION_AMOUNT"), aDecimal_amount);
            this.grid.SetNumberColumn(this.GetFieldInfo("COMMISSION_AMOUNT_ORIG"), aDecimal_amount_orig);
            this.grid.SetNumberColumn(this.GetFieldInfo("SERVICE_AMOUNT"), aDecimal_amount);
            this.grid.SetNumberColumn(this.GetFieldInfo("SERVICE_AMOUNT_ORIG"), aDecimal_amount_orig);
            this.grid.SetNumberColumn(this.GetFieldInfo("VAT_TAX_AMOUNT"), aDecimal_amount);
            this.grid.SetNumberColumn(this.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), aDecimal_amount_orig);

            this.grid.SetNumberColumn(this.GetFieldInfo("TOTAL_AMOUNT"), aDecimal_amount);
            this.grid.SetNumberColumn(this.GetFieldInfo("TOTAL_AMOUNT_ORIG"), aDecimal_amount_orig);
            this.grid.BindData();

            // Refreshes the grid summary while the table is still empty; Filter repeats the call
            // after it loads rows.
            this.grid.ViewGrid.UpdateSummary();
        }


        /// <summary>
        /// Rebuilds SqlQuery from the search controls and reloads the view rows. Every condition is
        /// appended with "and" after a fixed base. Arrival and departure ranges apply only when
        /// both ends are filled, so a from date without a to date adds no date condition. The
        /// bounds are inclusive and are written into the text through Functions.ParseDate rather
        /// than passed as parameters.
        /// </summary>
        public override void Filter()
        {
            // Existing rows are cleared first, so after the reload the bound table holds only this
            // search's rows.
            this.DataTable.Clear();
            // The base always excludes rows whose QUANTITY is 0 and always applies the
            // organization condition that Dm_Organization.GetOrganizationFilter builds from the
            // DM_ORGANIZATION lookup.
            this.SqlQuery = "SELECT * from " + this.TableName + " WHERE " + "QUANTITY <> 0 and " + Dm_Organization.GetOrganizationFilter(base.GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"]);

            /// First name refer to function filter search
            if (this.txtFirst_Name.Textbox.EditValue != null && this.txtFirst_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
                this.SqlQuery = this.SqlQuery + " and FIRST_NAME like " + this.GARRERIAMain.BuildParameterName("FIRST_NAME");
            /// Last name refer to function filter search
            if (this.txtLast_Name.Textbox.EditValue != null && this.txtLast_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
                this.SqlQuery = this.SqlQuery + " and LAST_NAME like " + this.GARRERIAMain.BuildParameterName("LAST_NAME");
            /// Country id refer to function filter search
            if (this.cboCountry_Id.ComboBox.EditValue != null && this.cboCountry_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
                this.SqlQuery = this.SqlQuery + " and COUNTRY_ID = " + this.GARRERIAMain.BuildParameterName("COUNTRY_ID");
            /// Market id refer to function filter search
            if (this.cboMarket_Id.ComboBox.EditValue != null && this.cboMarket_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
                this.SqlQuery = this.SqlQuery + " and MARKET_ID = " + this.GARRERIAMain.BuildParameterName("MARKET_ID");

            /// Arrive date refer to function filter search
            if (dateArrive_From.DateTime.EditValue != null && dateArrive_From.DateTime.EditValue.ToString().Trim() != string.Empty && dateArrive_To.DateTime.EditValue != null && dateArrive_To.DateTime.EditValue.ToString().Trim() != string.Empty)
                this.SqlQuery = this.SqlQuery + " and ARRIVE_DATE >= " + Functions.ParseDate((DateTime)this.dateArrive_From.DateTime.EditValue)
                                              + " and ARRIVE_DATE <= " + Functions.ParseDate((DateTime)this.dateArrive_To.DateTime.EditValue);

            /// Depart date refer to function filter search
            if (dateDepart_From.DateTime.EditValue != null && dateDepart_From.DateTime.EditValue.ToString().Trim() != string.Empty && dateDepart_To.DateTime.EditValue != null && dateDepart_To.DateTime.EditValue.ToString().Trim() != string.Empty)
                this.SqlQuery = this.SqlQuery + " and DEPART_DATE >= " + Functions.ParseDate((DateTime)this.dateDepart_From.DateTime.EditValue)
                                              + " and DEPART_DATE <= " + Functions.ParseDate((DateTime)this.dateDepart_To.DateTime.EditValue);

            /// Status refer to function filter search

            if (radConfirm.Checked)
                this.SqlQuery = this.SqlQuery + " and STATUS = " + "'" + HotelEnum.BookingStatus.CONFIRM.ToString() + "'";
            // Each checked status adds STATUS = 'NAME' using the enum member's name; for example,
            // Draft gives STATUS = 'DRAFT'. When All is checked, none of these tests adds a
            // condition.
            if (radDraft.Checked)
                this.SqlQuery = this.SqlQuery + " and STATUS = " + "'" + HotelEnum.BookingStatus.DRAFT.ToString() + "'";
            if (radNo_Show.Checked)
                this.SqlQuery = this.SqlQuery + " and STATUS = " + "'" + HotelEnum.BookingStatus.NO_SHOW.ToString() + "'";
            if (radCancel.Checked)
                this.SqlQuery = this.SqlQuery + " and STATUS = " + "'" + HotelEnum.BookingStatus.CANCEL.ToString() + "'";


            /// Filter order by ordering of company
            this.SqlQuery = this.SqlQuery + " ORDER BY TRAN_DATE,TRAN_NO";

            /// Load data to dataset
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(this.SqlQuery);

            // Each parameter is added under exactly the same test that put its placeholder into
            // SqlQuery, so the two blocks must change together, or the command ends up with a
            // placeholder that has no value. Names get % on both sides for a contains match: abc
            // becomes %abc% and also matches xabcy. The name value itself is not trimmed, so "
            // abc" becomes "% abc%". Country and market values are trimmed and matched exactly.
            if (this.txtFirst_Name.Textbox.EditValue != null && this.txtFirst_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "FIRST_NAME", DbType.String, "%" + this.txtFirst_Name.Textbox.EditValue.ToString() + "%");
            if (this.txtLast_Name.Textbox.EditValue != null && this.txtLast_Name.Textbox.EditValue.ToString().Trim() != string.Empty)
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "LAST_NAME", DbType.String, "%" + this.txtLast_Name.Textbox.EditValue + "%");
            if (this.cboCountry_Id.ComboBox.EditValue != null && this.cboCountry_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "COUNTRY_ID", DbType.String, this.cboCountry_Id.ComboBox.EditValue.ToString().Trim());
            if (this.cboMarket_Id.ComboBox.EditValue != null && this.cboMarket_Id.ComboBox.EditValue.ToString().Trim() != string.Empty)
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "MARKET_ID", DbType.String, this.cboMarket_Id.ComboBox.EditValue.ToString().Trim());

            // LoadDataSet fills the table named TableName, and DataTable is read again afterwards
            // so it points at the table now in the DataSet.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Refreshes the summary for the new rows. UpdateInfo is not called here, so callers
            // such as btnSearch_Click refresh the buttons themselves.
            this.grid.ViewGrid.UpdateSummary();
        }

        /// <summary>
        /// Both lookups delegate to GetTypeDic: this one maps a table name to its list-form type,
        /// and the next maps it to its edit-detail form type.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Opens the booking form for the given transaction id and key as a modal dialog. Its
        /// RefreshList event is hooked first so the form can ask this list to refresh, and
        /// UpdateInfo runs on that form before it is shown.
        /// </summary>
        public override void LoadTransaction(string tranid, object key)
        {
            FrmHotel_Booking f = new FrmHotel_Booking(this.GARRERIAMain, tranid, key);
            f.RefreshList += new RefreshListHandler(RefreshList);
            f.UpdateInfo();
            f.ShowDialog();
        }

        /// <summary>
        /// Forwards a refresh request to the base RefreshList overload and reports any exception
        /// through ExceptionManager instead of letting it escape into the form that raised the
        /// event.
        /// </summary>
        private void RefreshList(object sender, RefreshListEventArgs e)
        {
            try
            {
                RefreshList(e);
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens an empty booking form only when a transaction id was supplied to the constructor;
        /// with an empty Tran_Id, New does nothing.
        /// </summary>
        public override void NewTransaction()
        {
            if (this.Tran_Id != string.Empty)
            {
                FrmHotel_Booking f = new FrmHotel_Booking(this.GARRERIAMain, this.Tran_Id);
                f.RefreshList += new RefreshListHandler(RefreshList);
                f.NewRecord();
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Filter replaces the rows, then UpdateInfo re-evaluates the action buttons for whichever
        /// row is focused after the reload.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.Filter();
                this.UpdateInfo();
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Checks in the focused booking's group. CheckSecurity runs before anything is read, and a
        /// failed group assignment test throws GARRERIAException with the
        /// GROUP_ASIGNMENT_DONT_COMPLETE key, which the catch passes to ExceptionManager. The user
        /// then picks rooms in FrmSelectRooms_CheckIn. If it reports Ok, CheckInGroupReady runs
        /// before CheckInGroup, then the buttons refresh and the completion message appears. A
        /// CheckIn result alone only refreshes and shows the message.
        /// </summary>
        private void btnCheck_In_Click(object sender, EventArgs e)
        {
            try
            {
                /// Check security
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_CHECK_IN, DataAction.ExecuteAction);
                // UpdateInfo enables this button only when a data row is focused, so that row is
                // read here and its key is taken from the PrKeyTranField column.
                DataRow aDr =this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);

                if (!Ht_Folio.IsAsignmentGroup(GARRERIAMain, aDr[this.PrKeyTranField]))
                {
                    throw new GARRERIAException("GROUP_ASIGNMENT_DONT_COMPLETE");
                }
                /// Process & check in
                FrmSelectRooms_CheckIn aFrm = new FrmSelectRooms_CheckIn(this.GARRERIAMain, aDr[this.PrKeyTranField]);
                // ShowDialog blocks until room selection ends; its Ok and CheckIn flags then
                // decide what follows.
                aFrm.ShowDialog();

                if (aFrm.Ok)
                {
                    Ht_Folio.CheckInGroupReady(this.GARRERIAMain, aDr[this.PrKeyTranField]);
                    Ht_Folio.CheckInGroup(this.GARRERIAMain, aDr[this.PrKeyTranField]);
                    UpdateInfo();
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("CHECK_IN_GROUP_COMPLETE"));
                }
                if (aFrm.CheckIn)
                {
                    UpdateInfo();
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("CHECK_IN_GROUP_COMPLETE"));
                }
            }

            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Checks out the focused group only when Ht_Folio_Billing.IsPaymentAllGroup returns true.
        /// Otherwise GROUP_PAYMENT_DONT_COMPLETE is thrown, reported by the catch, and nothing is
        /// checked out.
        /// </summary>
        private void btnCheck_Out_Click(object sender, EventArgs e)
        {
            try
            {
                ///Check security
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_CHECK_OUT, DataAction.ExecuteAction);

                DataRow aDr = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);

                if (!Ht_Folio_Billing.IsPaymentAllGroup(GARRERIAMain, aDr[this.PrKeyTranField]))
                {
                    throw new GARRERIAException("GROUP_PAYMENT_DONT_COMPLETE");
                }
                // CheckOutGroup runs only after the payment test passes. UpdateInfo then resets
                // the buttons for the row before the completion message appears.
                Ht_Folio.CheckOutGroup(this.GARRERIAMain, aDr[this.PrKeyTranField]);
                UpdateInfo();
                GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize("CHECK_OUT_GROUP_COMPLETE"));
           }

            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the group billing dialog for the focused booking key; the buttons are not
        /// refreshed after it closes.
        /// </summary>
        private void btnBilling_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow aDr = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);

                /// Process billing
                FrmGroup_Billing aFrm = new FrmGroup_Billing(this.GARRERIAMain, true, aDr[this.PrKeyTranField]);
                aFrm.ShowDialog();
            }

            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs the base layout first, then applies the mode: Normal makes the bottom action panel
        /// visible, and JustView hides the toolbar's choice item. The two tests are independent,
        /// and other modes change neither.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            if (this.mUseIn == HotelEnum.BookingListingUseIn.Normal)
            {
                this.groupBottom.Visible = true;
            }
            if (this.mUseIn == HotelEnum.BookingListingUseIn.JustView)
            {
                this.toolbar.ChoiceVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// In JustView mode, a focused data row (handle &gt;= 0) sets Ok, the row key and the full
        /// row values, then hides the form so the caller can still read those properties. A
        /// negative handle leaves the form open. Other modes defer to the base behaviour.
        /// </summary>
        protected override void ChooseRow(object sender, SelectRowEventArgs e)
        {
            if (this.mUseIn == HotelEnum.BookingListingUseIn.JustView)
            {
                if (this.grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    this.Ok = true;
                    // The key and row values come from e.rowvalue, the row passed with the event,
                    // while the guard above checks the grid's focused row.
                    this.RetValue = e.rowvalue[this.PrKeyTranField];
                    this.RetRowValue = e.rowvalue;
                    this.Hide();
                }

            }
            else
            {
                base.ChooseRow(sender, e);
            }
        }

        /// <summary>
        /// Sets the four action buttons and mFolioAttach from the focused row. If the group can
        /// check in, Check in also needs arrival today and a status other than NO_SHOW or CANCEL.
        /// Otherwise, if it can check out, Check out and Billing are opened. Otherwise both stay
        /// off, and Billing and Deposit depend on CheckNoShowCancelGroup. With no focused row or a
        /// deleted one, everything is disabled.
        /// </summary>
        private void UpdateInfo()
        {
            if (this.grid.ViewGrid.FocusedRowHandle >= 0)
            {
                DataRow aDr = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                if ((aDr != null) && (aDr.RowState != DataRowState.Deleted))
                {
                    // The casts assume ARRIVE_DATE holds a DateTime and STATUS a string, and the
                    // date test is exact equality with DateTime.Today, so a stored time other than
                    // midnight never matches. Example: a CONFIRM row arriving today enables Check
                    // in, while the same row arriving tomorrow keeps it off but still allows
                    // Deposit.
                    if (Ht_Folio.CheckInGroupEnable(this.GARRERIAMain, aDr[this.PrKeyTranField]))
                    {
                        ////Nhóm có thể check_in
                        if (((DateTime)aDr["ARRIVE_DATE"] == DateTime.Today) && ((string)aDr["STATUS"] != HotelEnum.BookingStatus.NO_SHOW.ToString()) && ((string)aDr["STATUS"] != HotelEnum.BookingStatus.CANCEL.ToString()))
                        {
                            this.btnCheck_In.Enabled = true;
                        }
                        else
                        {
                            this.btnCheck_In.Enabled = false;
                        }
                        this.btnCheck_Out.Enabled = false;
                        this.btnBilling.Enabled = false;
                        this.btnDeposit.Enabled = true;

                        // Plain string equality with mRoom_Class_Id; with the default empty room
                        // class, only rows whose ROOM_CLASS_ID is empty match.
                        if ((string)aDr["ROOM_CLASS_ID"] == this.mRoom_Class_Id)
                        {
                            this.mFolioAttach = true;
                        }
                        else
                        {
                            this.mFolioAttach = false;
                        }
                    }
                    else
                    {
                        // Reached when CheckInGroupEnable is false and CheckOutGroupEnable is
                        // true: Check out, Billing and Deposit are on and Check in is off.
                        if (Ht_Folio.CheckOutGroupEnable(this.GARRERIAMain, aDr[this.PrKeyTranField]))
                        {
                            //Nhóm có thể check Out
                            this.btnCheck_In.Enabled = false;
                            this.btnCheck_Out.Enabled = true;
                            this.btnBilling.Enabled = true;
                            this.btnDeposit.Enabled = true;

                            if ((string)aDr["ROOM_CLASS_ID"] == this.mRoom_Class_Id)
                            {
                                this.mFolioAttach = true;
                            }
                            else
                            {
                                this.mFolioAttach = false;
                            }
                        }

                        else
                        {
                            this.btnCheck_In.Enabled = false;
                            this.btnCheck_Out.Enabled = false;
                            // The same test drives Billing and Deposit in opposite directions.
                            // When the status is neither NO_SHOW nor CANCEL and
                            // CheckNoShowCancelGroup returns true, Billing is on and Deposit is
                            // off; in every other case Billing is off and Deposit is on. For
                            // example, a CANCEL row allows Deposit only.
                            if ((string)aDr["STATUS"] != HotelEnum.BookingStatus.NO_SHOW.ToString() && (string)aDr["STATUS"] != HotelEnum.BookingStatus.CANCEL.ToString()
                                                    && Ht_Folio.CheckNoShowCancelGroup(this.GARRERIAMain, aDr[this.PrKeyTranField]))
                            {
                                this.btnBilling.Enabled = true;
                            }
                            else
                            {
                                this.btnBilling.Enabled = false;
                            }

                            if ((string)aDr["STATUS"] != HotelEnum.BookingStatus.NO_SHOW.ToString() && (string)aDr["STATUS"] != HotelEnum.BookingStatus.CANCEL.ToString()
                                                    && Ht_Folio.CheckNoShowCancelGroup(this.GARRERIAMain, aDr[this.PrKeyTranField]))
                            {
                                this.btnDeposit.Enabled = false;
                            }
                            else
                            {
                                this.btnDeposit.Enabled = true;
                            }
                            this.mFolioAttach = false;
                        }
                    }
                }
                else
                {
                    // A missing or deleted row gives nothing to act on, so all four actions are
                    // closed.
                    this.btnCheck_In.Enabled = false;
                    this.btnCheck_Out.Enabled = false;
                    this.btnBilling.Enabled = false;
                    this.btnDeposit.Enabled = false;

                    this.mFolioAttach = false;
                }
            }
            else
            {
                this.btnCheck_In.Enabled = false;
                this.btnCheck_Out.Enabled = false;
                this.btnBilling.Enabled = false;
                this.btnDeposit.Enabled = false;

                this.mFolioAttach = false;
            }
        }

        /// <summary>
        /// Each time the base sets the footer text, the action buttons are re-evaluated for the
        /// focused row.
        /// </summary>
        public override void SetTextFooter()
        {
            base.SetTextFooter();
            this.UpdateInfo();
        }

        /// <summary>
        /// Opens the deposit list of the BOOKING type for the focused booking key as a modal
        /// dialog.
        /// </summary>
        private void btnDeposit_Click(object sender, EventArgs e)
        {
            try
            {
               
                DataRow aDr =this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
               
                /// Process deposit
                FrmHotel_Deposit_List aFrm = new FrmHotel_Deposit_List(this.GARRERIAMain, aDr[this.PrKeyTranField], HotelEnum.DepositType.BOOKING, true);
                aFrm.ShowDialog();
            }

            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Releases the designer container when one exists, then lets the base form dispose its own
        /// resources.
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
        /// Designer layout: the search groups sit in groupBox above the grid, and the four action
        /// buttons sit in groupBottom, whose visibility LoadLayout sets. The Click handlers for
        /// Search and the action buttons are wired here, and All starts checked, so the first
        /// Filter adds no status condition.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCheck_Out = new GARRERIAButton();
            this.btnCheck_In = new GARRERIAButton();
            this.btnBilling = new GARRERIAButton();
            this.grpGuest_Info = new GARRERIAGroupBox();
            this.cboMarket_Id = new GARRERIAComboCom();
            this.txtFirst_Name = new GARRERIATextCom();
            this.cboCountry_Id = new GARRERIAComboCom();
            this.txtLast_Name = new GARRERIATextCom();
            this.grpDate_Info = new GARRERIAGroupBox();
            this.dateDepart_To = new GARRERIADateCom();
            this.dateDepart_From = new GARRERIADateCom();
            this.dateArrive_To = new GARRERIADateCom();
            this.dateArrive_From = new GARRERIADateCom();
            this.btnSearch = new GARRERIAButton();
            this.btnDeposit = new GARRERIAButton();
            this.grpRadio = new GARRERIAGroupBox();
            this.radCancel = new GARRERIARadioButton();
            this.radNo_Show = new GARRERIARadioButton();
            this.radDraft = new GARRERIARadioButton();
            this.radConfirm = new GARRERIARadioButton();
            this.radAll = new GARRERIARadioButton();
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
            ((System.ComponentModel.ISupportInitialize)(this.grpRadio)).BeginInit();
            this.grpRadio.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl.Location = new System.Drawing.Point(0, 134);
            this.groupControl.Size = new System.Drawing.Size(882, 0);
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(892, 26);
            // 
            // groupGrid
            // 
            this.groupGrid.Size = new System.Drawing.Size(892, 528);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(892, 528);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(10, 0);
            this.palFill.Size = new System.Drawing.Size(882, 528);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.btnDeposit);
            this.groupBottom.Controls.Add(this.btnCheck_Out);
            this.groupBottom.Controls.Add(this.btnCheck_In);
            this.groupBottom.Controls.Add(this.btnBilling);
            this.groupBottom.Location = new System.Drawing.Point(0, 486);
            this.groupBottom.Size = new System.Drawing.Size(882, 42);
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.grpRadio);
            this.groupBox.Controls.Add(this.btnSearch);
            this.groupBox.Controls.Add(this.grpDate_Info);
            this.groupBox.Controls.Add(this.grpGuest_Info);
            this.groupBox.Size = new System.Drawing.Size(882, 134);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);
            this.groupBox.Controls.SetChildIndex(this.grpGuest_Info, 0);
            this.groupBox.Controls.SetChildIndex(this.grpDate_Info, 0);
            this.groupBox.Controls.SetChildIndex(this.btnSearch, 0);
            this.groupBox.Controls.SetChildIndex(this.grpRadio, 0);
            // 
            // palLeft
            // 
            this.palLeft.Size = new System.Drawing.Size(10, 528);
            // 
            // btnCheck_Out
            // 
            this.btnCheck_Out.HelpText = "";
            this.btnCheck_Out.Location = new System.Drawing.Point(117, 6);
            this.btnCheck_Out.Name = "btnCheck_Out";
            this.btnCheck_Out.Size = new System.Drawing.Size(88, 30);
            this.btnCheck_Out.TabIndex = 15;
            this.btnCheck_Out.Text = "Check out";
            this.btnCheck_Out.Click += new System.EventHandler(this.btnCheck_Out_Click);
            // 
            // btnCheck_In
            // 
            this.btnCheck_In.HelpText = "";
            this.btnCheck_In.Location = new System.Drawing.Point(11, 6);
            this.btnCheck_In.Name = "btnCheck_In";
            this.btnCheck_In.Size = new System.Drawing.Size(88, 30);
            this.btnCheck_In.TabIndex = 14;
            this.btnCheck_In.Text = "Check in";
            this.btnCheck_In.Click += new System.EventHandler(this.btnCheck_In_Click);
            // 
            // btnBilling
            // 
            this.btnBilling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBilling.HelpText = "";
            this.btnBilling.Location = new System.Drawing.Point(782, 6);
            this.btnBilling.Name = "btnBilling";
            this.btnBilling.Size = new System.Drawing.Size(88, 30);
            this.btnBilling.TabIndex = 13;
            this.btnBilling.Text = "Billing";
            this.btnBilling.Click += new System.EventHandler(this.btnBilling_Click);
            // 
            // grpGuest_Info
            // 
            this.grpGuest_Info.Controls.Add(this.cboMarket_Id);
            this.grpGuest_Info.Controls.Add(this.txtFirst_Name);
            this.grpGuest_Info.Controls.Add(this.cboCountry_Id);
            this.grpGuest_Info.Controls.Add(this.txtLast_Name);
            this.grpGuest_Info.Location = new System.Drawing.Point(6, 8);
            this.grpGuest_Info.Name = "grpGuest_Info";
            this.grpGuest_Info.Size = new System.Drawing.Size(411, 80);
            this.grpGuest_Info.TabIndex = 6;
            this.grpGuest_Info.Text = "Guest info";
            // 
            // cboMarket_Id
            // 
            this.cboMarket_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboMarket_Id.HelpText = "";
            this.cboMarket_Id.IsChanged = false;
            this.cboMarket_Id.LabelText = "Market";
            this.cboMarket_Id.Location = new System.Drawing.Point(209, 51);
            this.cboMarket_Id.Name = "cboMarket_Id";
            this.cboMarket_Id.Size = new System.Drawing.Size(194, 20);
            this.cboMarket_Id.TabIndex = 5;
            this.cboMarket_Id.Text = "Market";
            // 
            // txtFirst_Name
            // 
            this.txtFirst_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtFirst_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFirst_Name.HelpText = "";
            this.txtFirst_Name.LabelText = "First name";
            this.txtFirst_Name.Location = new System.Drawing.Point(5, 25);
            this.txtFirst_Name.Name = "txtFirst_Name";
            this.txtFirst_Name.Size = new System.Drawing.Size(194, 20);
            this.txtFirst_Name.TabIndex = 2;
            this.txtFirst_Name.Text = "First name";
            // 
            // cboCountry_Id
            // 
            this.cboCountry_Id.BackColor = System.Drawing.Color.Transparent;
            this.cboCountry_Id.HelpText = "";
            this.cboCountry_Id.IsChanged = false;
            this.cboCountry_Id.LabelText = "Country";
            this.cboCountry_Id.Location = new System.Drawing.Point(209, 25);
            this.cboCountry_Id.Name = "cboCountry_Id";
            this.cboCountry_Id.Size = new System.Drawing.Size(194, 20);
            this.cboCountry_Id.TabIndex = 4;
            this.cboCountry_Id.Text = "Country";
            // 
            // txtLast_Name
            // 
            this.txtLast_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtLast_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLast_Name.HelpText = "";
            this.txtLast_Name.LabelText = "Last name";
            this.txtLast_Name.Location = new System.Drawing.Point(5, 51);
            this.txtLast_Name.Name = "txtLast_Name";
            this.txtLast_Name.Size = new System.Drawing.Size(194, 20);
            this.txtLast_Name.TabIndex = 3;
            this.txtLast_Name.Text = "Last name";
            // 
            // grpDate_Info
            // 
            this.grpDate_Info.Controls.Add(this.dateDepart_To);
            this.grpDate_Info.Controls.Add(this.dateDepart_From);
            this.grpDate_Info.Controls.Add(this.dateArrive_To);
            this.grpDate_Info.Controls.Add(this.dateArrive_From);
            this.grpDate_Info.Location = new System.Drawing.Point(423, 8);
            this.grpDate_Info.Name = "grpDate_Info";
            this.grpDate_Info.Size = new System.Drawing.Size(345, 80);
            this.grpDate_Info.TabIndex = 7;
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
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.HelpText = "";
            this.btnSearch.Location = new System.Drawing.Point(790, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 80);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDeposit
            // 
            this.btnDeposit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeposit.HelpText = "";
            this.btnDeposit.Location = new System.Drawing.Point(676, 6);
            this.btnDeposit.Name = "btnDeposit";
            this.btnDeposit.Size = new System.Drawing.Size(88, 30);
            this.btnDeposit.TabIndex = 18;
            this.btnDeposit.Text = "Deposit";
            this.btnDeposit.Click += new System.EventHandler(this.btnDeposit_Click);
            // 
            // grpRadio
            // 
            this.grpRadio.Controls.Add(this.radCancel);
            this.grpRadio.Controls.Add(this.radNo_Show);
            this.grpRadio.Controls.Add(this.radDraft);
            this.grpRadio.Controls.Add(this.radConfirm);
            this.grpRadio.Controls.Add(this.radAll);
            this.grpRadio.Location = new System.Drawing.Point(6, 94);
            this.grpRadio.Name = "grpRadio";
            this.grpRadio.ShowCaption = false;
            this.grpRadio.Size = new System.Drawing.Size(411, 34);
            this.grpRadio.TabIndex = 12;
            this.grpRadio.Text = "Time view";
            // 
            // radCancel
            // 
            this.radCancel.AutoSize = true;
            this.radCancel.HelpText = "";
            this.radCancel.Location = new System.Drawing.Point(344, 8);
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
            this.radNo_Show.Location = new System.Drawing.Point(246, 8);
            this.radNo_Show.Name = "radNo_Show";
            this.radNo_Show.Size = new System.Drawing.Size(67, 17);
            this.radNo_Show.TabIndex = 11;
            this.radNo_Show.Text = "No show";
            this.radNo_Show.UseVisualStyleBackColor = true;
            // 
            // radDraft
            // 
            this.radDraft.AutoSize = true;
            this.radDraft.HelpText = "";
            this.radDraft.Location = new System.Drawing.Point(167, 8);
            this.radDraft.Name = "radDraft";
            this.radDraft.Size = new System.Drawing.Size(48, 17);
            this.radDraft.TabIndex = 10;
            this.radDraft.Text = "Draft";
            this.radDraft.UseVisualStyleBackColor = true;
            // 
            // radConfirm
            // 
            this.radConfirm.AutoSize = true;
            this.radConfirm.HelpText = "";
            this.radConfirm.Location = new System.Drawing.Point(76, 8);
            this.radConfirm.Name = "radConfirm";
            this.radConfirm.Size = new System.Drawing.Size(60, 17);
            this.radConfirm.TabIndex = 9;
            this.radConfirm.Text = "Confirm";
            this.radConfirm.UseVisualStyleBackColor = true;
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
            // FrmHotel_Booking_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(892, 554);
            this.Name = "FrmHotel_Booking_Listing";
            this.Text = "Booking listing";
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
            ((System.ComponentModel.ISupportInitialize)(this.grpRadio)).EndInit();
            this.grpRadio.ResumeLayout(false);
            this.grpRadio.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
