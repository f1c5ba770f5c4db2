/*
 * Wraps the HT_FOLIO table as a business object whose behaviour depends on a FolioUseIn mode
 * chosen at construction: Normal, Booking, Folio or Plan. Each constructor either loads rows
 * itself through LoadData or adopts a DataSet handed in, and each ends by calling LoadFields to
 * describe the columns. LoadOtherDm adds lookup tables to the same DataSet only when they are
 * absent, and RefreshDm reloads them. CheckBusinessRules later checks folio rows against those
 * lookups, so they must be in place before validation runs. Clear and DeleteAll reach beyond
 * HT_FOLIO into guest, detail and filter tables depending on the mode, and EndEdit keeps the move
 * date and time in step with changes to arrival.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
        /// <summary>
        /// Mode chosen by the caller at construction; it decides whether CheckBusinessRules applies
        /// the folio checks and which tables Clear and DeleteAll touch.
        /// </summary>
        private GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn mUseIn;
        /// <summary>
        /// Booking key supplied by the DataSet constructor below or through Pr_Key_Booking; typed
        /// as object so any key value, or null, can be held.
        /// </summary>
        private object mPr_Key_Booking;

        /// <summary>
        /// Loads rows at once: the in-house date and room class are stored before LoadData is
        /// called, so both are already set while it executes. LoadFields then builds the column
        /// list.
        /// </summary>
        public Ht_Folio(GARRERIAMain ftsmain, DateTime in_house_date, string room_class_id, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn usein)
            : base(ftsmain, "HT_FOLIO")
        {
            mIn_House_Date = in_house_date;
            mRoom_Class_Id = room_class_id;
            mUseIn = usein;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true nothing is loaded and the object starts with only its field
        /// definitions; otherwise LoadData runs first. mArrive_Date keeps its default of tomorrow.
        /// </summary>
        public Ht_Folio(GARRERIAMain ftsmain, bool isempty, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn usein)
            : base(ftsmain, "HT_FOLIO")
        {
            mUseIn = usein;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the previous constructor, but the arrival date is replaced before any loading.
        /// Example: passing today makes Arrive_Date return today instead of the default tomorrow.
        /// </summary>
        public Ht_Folio(GARRERIAMain ftsmain, bool isempty, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn usein, DateTime arrive_date)
            : base(ftsmain, "HT_FOLIO")
        {
            mUseIn = usein;
            mArrive_Date = arrive_date;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Adopts an existing DataSet instead of loading, passing the extra true straight to the
        /// base constructor; LoadData is not called.
        /// </summary>
        public Ht_Folio(GARRERIAMain ftsmain, DataSet ds, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn usein)
            : base(ftsmain, ds, "HT_FOLIO", true)
        {
            mUseIn = usein;
            LoadFields();
        }

        /// <summary>
        /// Variant that also stores tran_id in mTranId, replacing its empty-string default.
        /// </summary>
        public Ht_Folio(GARRERIAMain ftsmain, DataSet ds, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn usein, string tran_id)
            : base(ftsmain, ds, "HT_FOLIO", true)
        {
            mUseIn = usein;
            mTranId = tran_id;
            LoadFields();
        }

        /// <summary>
        /// Variant that stores a booking key, which Pr_Key_Booking returns afterwards.
        /// </summary>
        public Ht_Folio(GARRERIAMain ftsmain, DataSet ds, object pr_key_booking, GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn usein)
            : base(ftsmain, ds, "HT_FOLIO", true)
        {
            mUseIn = usein;
            mPr_Key_Booking = pr_key_booking;
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from a new empty list on each call, so calling it twice does not
        /// duplicate entries. PR_KEY is the only field passed true as the fourth argument; every
        /// other field passes false. The list keeps the order of the Add calls.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOKING_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARRIVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARRIVE_HOUR", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARRIVE_MINUTE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOVE_HOUR", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MOVE_MINUTE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPART_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPART_HOUR", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPART_MINUTE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELEASE_DAYS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELEASE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEASON_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNTRY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FAX", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_CLASS_ID", DbType.String, false));
            // PAX and NUM_DAYS are declared as Currency rather than an integer type, so they can
            // hold fractional values.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAX", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_DAYS", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            // Money figures come in pairs, one plain column and one ending in _ORIG, next to the
            // CURRENCY_ID and EXCHANGE_RATE columns above.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_BOOKING_DETAIL", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOURLY", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, false));
        }


        /// <summary>
        /// Base rules run first. The folio checks then apply only in Normal and Booking modes, so
        /// Folio and Plan modes get the base rules alone.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Normal || mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Booking)
            {
                foreach (DataRow r in DataTable.Rows)
                {
                    // Only Added or Modified rows are checked. Unchanged rows are skipped, and so
                    // are Deleted rows, whose current values cannot be read.
                    if (r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified)
                    {
                        // Rows.Find looks each id up by the lookup table's primary key, so these
                        // DM tables need a primary key and must already be in the DataSet, which
                        // LoadOtherDm ensures. The first failed check throws, so only one error is
                        // reported per call. Market and country ids are not checked here.
                        if (DataSet.Tables["DM_PR_DETAIL"].Rows.Find(r["PR_DETAIL_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID");
                        }

                        if (DataSet.Tables["DM_RATE_TYPE"].Rows.Find(r["RATE_TYPE_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_RATE_TYPE_ID", TableName, "RATE_TYPE_ID");
                        }

                        if (DataSet.Tables["DM_CURRENCY"].Rows.Find(r["CURRENCY_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID");
                        }

                        if (DataSet.Tables["DM_VAT_TAX"].Rows.Find(r["VAT_TAX_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", TableName, "VAT_TAX_ID");
                        }

                        if (DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(r["ROOM_CLASS_ID"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_ROOM_CLASS_ID", TableName, "ROOM_CLASS_ID");
                        }

                        // An arrival after the departure is rejected, while equal dates pass
                        // because Compare returns 0. Example: arrive on the 12th and depart on the
                        // 10th gives a positive result and throws; arriving and departing on the
                        // 10th is accepted. Both values are cast directly to DateTime, so a null
                        // in either date fails with a cast error before the comparison.
                        if (DateTime.Compare((DateTime)r["ARRIVE_DATE"], (DateTime)r["DEPART_DATE"]) > 0)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_DEPART_DATE", TableName, "DEPART_DATE");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits pending edits on each row that IsValidRow accepts and leaves the other rows
        /// alone. Before committing, an arrival date, hour or minute that differs from its Original
        /// version is copied into the matching MOVE_ column, so editing the arrival resets the move
        /// point to it.
        /// </summary>
        public override void EndEdit()
        {
            foreach (DataRow r in DataTable.Rows)
            {
                if (IsValidRow(r))
                {
                    // Only rows already in the Modified state qualify; Added rows have no Original
                    // version to compare against. Example: ARRIVE_DATE first the 10th and now the
                    // 12th sets MOVE_DATE to the 12th, while MOVE_HOUR stays as it is unless
                    // ARRIVE_HOUR changed too. The three checks are independent, so any mix of
                    // them can apply to one row.
                    if (r.RowState == DataRowState.Modified && !r["ARRIVE_DATE"].Equals(r["ARRIVE_DATE", DataRowVersion.Original]))
                    {
                        r["MOVE_DATE"] = r["ARRIVE_DATE"];
                    } if (r.RowState == DataRowState.Modified && !r["ARRIVE_HOUR"].Equals(r["ARRIVE_HOUR", DataRowVersion.Original]))
                    {
                        r["MOVE_HOUR"] = r["ARRIVE_HOUR"];
                    }
                    if (r.RowState == DataRowState.Modified && !r["ARRIVE_MINUTE"].Equals(r["ARRIVE_MINUTE", DataRowVersion.Original]))
                    {
                        r["MOVE_MINUTE"] = r["ARRIVE_MINUTE"];
                    }

                    // Runs after the copies, so the MOVE_ values are set before the row's edit is
                    // ended.
                    r.EndEdit();
                }
            }
        }

        /// <summary>
        /// Adds each lookup table only when the DataSet lacks it, so tables that came with a
        /// caller's DataSet or were loaded earlier are kept as they are. Every lookup here is
        /// filtered to ACTIVE = 1.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_RATE_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // DM_PR_DETAIL also brings IS_NONE_VAT, and DM_ROOM_CLASS brings PAX and
                // ROOM_CLASS_COLOR, beyond the id and name.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,IS_NONE_VAT", "ACTIVE = 1");
            }

            if (DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ROOM") < 0)
            {
                // DM_ROOM gets an extra ASIGNED column set to the constant 0 for every room.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,ROOM_CLASS_ID,FLOOR_ID, 0 as ASIGNED", "ACTIVE = 1");
            }

            if (DataSet.Tables.IndexOf("DM_FLOOR") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME", "ACTIVE = 1");
            }

            if (DataSet.Tables.IndexOf("HT_FOLIO_GUEST") < 0)
            {
                // HT_FOLIO_GUEST and DM_GUEST are requested with the condition 0 = 1, which no row
                // can meet, so they come back with their columns and no rows.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HT_FOLIO_GUEST", "PR_KEY,FR_KEY,GUEST_ID,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING_DETAIL,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING", "0 = 1");
            }

            if (DataSet.Tables.IndexOf("DM_GUEST") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GUEST", "GUEST_ID,GUEST_FIRST_NAME,GUEST_LAST_NAME", "0 = 1");
            }

            if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING") < 0)
            {
                // FILTER_HT_BOOKING is built in memory rather than loaded: a Guid BOOKING_ID
                // column, a string BOOKING_NAME column, and no rows.
                DataSet.Tables.Add("FILTER_HT_BOOKING");
                DataSet.Tables["FILTER_HT_BOOKING"].Columns.Add("BOOKING_ID", Type.GetType("System.Guid"));
                DataSet.Tables["FILTER_HT_BOOKING"].Columns.Add("BOOKING_NAME", Type.GetType("System.String"));
            }
        }

        /// <summary>
        /// Reloads the same lookup tables as LoadOtherDm, with the same column lists and filters,
        /// whether or not they already exist. FILTER_HT_BOOKING is not touched here.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,IS_NONE_VAT", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM", "ROOM_ID,ROOM_NAME,ROOM_CLASS_ID,FLOOR_ID, 0 as ASIGNED", "ACTIVE = 1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FLOOR", "FLOOR_ID,FLOOR_NAME", "ACTIVE = 1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HT_FOLIO_GUEST", "PR_KEY,FR_KEY,GUEST_ID,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING_DETAIL,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING", "0 = 1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_GUEST", "GUEST_ID,GUEST_FIRST_NAME,GUEST_LAST_NAME", "0 = 1");
        }

        /// <summary>
        /// Assigns the HT_FOLIO function entry to GARRERIAFunction.
        /// </summary>
        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_FOLIO;
        }



        /// <summary>
        /// Backed by mArrive_Date, which is tomorrow when the object is created unless the
        /// arrive_date constructor or this setter changes it.
        /// </summary>
        public DateTime Arrive_Date
        {
            get { return mArrive_Date; }
            set { mArrive_Date = value; }
        }

        public object Pr_Key_Booking
        {
            get { return mPr_Key_Booking; }
            set { mPr_Key_Booking = value; }
        }

        /// <summary>
        /// Getter only, but it returns the list itself, so callers can add or remove items; Clear
        /// in Folio mode empties it.
        /// </summary>
        public ArrayList ListFolio
        {
            get { return mListFolio; }
        }

        /// <summary>
        /// Read-only; it returns DateTime.MinValue until mMax_Depart_Date is assigned.
        /// </summary>
        public DateTime Max_Depart_Date
        {
            get { return mMax_Depart_Date; }
        }

        #region Private fields
        /// <summary>
        /// Field initializers run before any constructor body, so these defaults hold unless a
        /// constructor overwrites them: tomorrow for the arrival date and today for the in-house
        /// date.
        /// </summary>
        private DateTime mArrive_Date = DateTime.Today.AddDays(1);
        private DateTime mMax_Depart_Date;
        private ArrayList mListFolio = new ArrayList();
        private DateTime mIn_House_Date = DateTime.Today;
        private string mRoom_Class_Id = string.Empty;
        private string mTranId = string.Empty;
        private HT_Rate mHT_Rate;
        #endregion
        #region Public Functions

        /// <summary>
        /// Chooses what to empty by mode. Booking and Normal reset HT_FOLIO only, through
        /// base.Clear. Folio mode also empties DM_PR_DETAIL, the guest and filter tables, and
        /// mListFolio. Plan mode never calls base.Clear, so HT_FOLIO rows stay and only the plan
        /// and filter tables are emptied.
        /// </summary>
        public override void Clear()
        {
            if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Booking || mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Normal)
            {
                base.Clear();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Folio || mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Folio)
            {
                base.Clear();
                // DM_PR_DETAIL is cleared without an existence check, so in Folio mode it must
                // already be in the DataSet, as LoadOtherDm ensures; the tables after it are
                // guarded with IndexOf.
                DataSet.Tables["DM_PR_DETAIL"].Clear();
                if (DataSet.Tables.IndexOf("HT_FOLIO_GUEST") >= 0)
                {
                    DataSet.Tables["HT_FOLIO_GUEST"].Clear();
                }
                if (DataSet.Tables.IndexOf("DM_GUEST") >= 0)
                {
                    DataSet.Tables["DM_GUEST"].Clear();
                }
                if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING_DETAIL") >= 0)
                {
                    DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Clear();
                }
                if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING") >= 0)
                {
                    DataSet.Tables["FILTER_HT_BOOKING"].Clear();
                }
                mListFolio.Clear();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Plan)
            {
                // PLAN_BY_ROOM and FILTER_HT_BOOKING_DETAIL are never created in this class, so
                // each one is cleared only if it is present.
                if (DataSet.Tables.IndexOf("PLAN_BY_ROOM") >= 0)
                {
                    DataSet.Tables["PLAN_BY_ROOM"].Clear();
                }
                if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING_DETAIL") >= 0)
                {
                    DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Clear();
                }
                if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING") >= 0)
                {
                    DataSet.Tables["FILTER_HT_BOOKING"].Clear();
                }
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Normal)
            {
                base.Clear();
                if (DataSet.Tables.IndexOf("HT_FOLIO_GUEST") >= 0)
                {
                    DataSet.Tables["HT_FOLIO_GUEST"].Clear();
                }
                if (DataSet.Tables.IndexOf("DM_GUEST") >= 0)
                {
                    DataSet.Tables["DM_GUEST"].Clear();
                }
            }
        }
        /// <summary>
        /// Unlike Clear, Plan mode here takes the same path as Booking and Normal and goes through
        /// base.DeleteAll alone.
        /// </summary>
        public override void DeleteAll()
        {
            if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Booking || mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Normal
                || mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Plan)
            {
                base.DeleteAll();
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Folio || mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Folio)
            {
                base.DeleteAll();
                // Folio mode also passes DM_PR_DETAIL, HT_FOLIO_GUEST and DM_GUEST to
                // DeleteAllBase. Unlike in Clear, these tables are not checked with IndexOf first,
                // so they are expected to exist; LoadOtherDm adds all three.
                base.DeleteAllBase(DataSet.Tables["DM_PR_DETAIL"]);
                base.DeleteAllBase(DataSet.Tables["HT_FOLIO_GUEST"]);
                base.DeleteAllBase(DataSet.Tables["DM_GUEST"]);
            }
            else if (mUseIn == GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn.Normal)
            {
                base.DeleteAll();
                base.DeleteAllBase(DataSet.Tables["HT_FOLIO_GUEST"]);
                base.DeleteAllBase(DataSet.Tables["DM_GUEST"]);
                base.DeleteAllBase(DataSet.Tables["HT_FOLIO_BILLING"]);
                base.DeleteAllBase(DataSet.Tables["HT_FOLIO_PAYMENT"]);
            }
        }

        #endregion
    }
}
