/*
 * Manages hotel booking header rows in the HT_BOOKING table on top of ObjectBase. The constructor
 * stores the transaction id and builds the column list. AddNew fills defaults for a new row,
 * including the exchange rate for the main currency and a season picked from the DM_SEASON table,
 * which LoadOtherDm or RefreshDm must already have put into the DataSet. CheckBusinessRules
 * validates added and modified rows against the lookup tables that those same methods load.
 * GetBookingInfo reads a few guest and stay fields of one booking straight from the database into
 * a BookingInfo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Booking:GARRERIA.Base.Classes.ObjectBase
    {
        #region Fields

        /// <summary>
        /// Transaction id written into TRAN_ID of every row that AddNew creates; the constructor
        /// sets it and TranId can change it.
        /// </summary>
        private string mTranId = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Attaches to the given DataSet under the HT_BOOKING table name. mTranId is assigned
        /// before LoadFields runs, so it is already set for any later AddNew.
        /// </summary>
        public Ht_Booking(GARRERIAMain ftsmain, DataSet dataset, string tran_id)
            : base(ftsmain, dataset, "HT_BOOKING", true)
        {
            this.mTranId = tran_id;
            this.LoadFields();
        }

        #endregion

        #region Properties

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds FieldCollection from scratch with one FieldInfo per HT_BOOKING column and its
        /// DbType; PR_KEY is the only one passed true as the last argument. Calling it again
        /// replaces the previous list rather than adding to it.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false)); //Ma loai
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOKING_TYPE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARRIVE_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPART_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELEASE_DAYS", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELEASE_DATE", DbType.Date, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RATE_TYPE_ID", DbType.String, false)); //Ma loai
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_TYPE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_TYPE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIRST_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LAST_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNTRY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FAX", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEASON_ID", DbType.String, false)); //Mua trong nam
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false)); //Ma nhan vien cap nhat
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));

        }

        /// <summary>
        /// Creates a row through the base class and fills booking defaults: the stored transaction
        /// id, the main currency, Basic booking type, Normal status, and No for both discount and
        /// commission type. The exchange rate is looked up on TRAN_DATE, and the season test reads
        /// ARRIVE_DATE as a DateTime, so both columns must already hold dates when base.AddNew
        /// returns. EndEdit is called before the row is returned.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newrow = base.AddNew();
            newrow["TRAN_ID"] = this.mTranId;
            newrow["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
            newrow["BOOKING_TYPE"] = HotelEnum.Ht_Booking_Type.Basic.ToString();
            newrow["STATUS"] = HotelEnum.BookingStatus.Normal.ToString();
            // Reads the CURRENCY_ID written two lines above, so that assignment must stay before
            // this lookup.
            newrow["exchange_rate"] = Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, newrow["CURRENCY_ID"].ToString(), (DateTime)newrow["TRAN_DATE"]);
            newrow["DISCOUNT_TYPE"] = HotelEnum.DiscountType.No;
            newrow["COMMISSION_TYPE"] = HotelEnum.CommissionType.No;
            //Kiem tra season
            foreach (DataRow season_row in this.DataSet.Tables["DM_SEASON"].Rows)
            {
                // Deleted rows are skipped because reading their columns throws. Every other
                // season is tested, and SEASON_ID is overwritten on each match, so when seasons
                // overlap the last matching row in table order wins; with no match SEASON_ID keeps
                // whatever base.AddNew left in it.
                if (season_row.RowState != DataRowState.Deleted)
                {
                    // Season bounds are built in the arrival year; a season whose end month/day
                    // comes before its start (one wrapping the new year) is stretched across the
                    // year end next to the arrival. An invalid month/day pair such as Feb 30
                    // throws here.
                    DateTime start_date = new DateTime(((DateTime)newrow["ARRIVE_DATE"]).Year, (int)season_row["MONTH_START"], (int)season_row["DAY_START"]);
                    DateTime end_date = new DateTime(((DateTime)newrow["ARRIVE_DATE"]).Year, (int)season_row["MONTH_END"], (int)season_row["DAY_END"]);
                    // Example: for a season from 11/1 to 2/28 and arrival 2024-01-15, start is
                    // 2024-11-01 and end is 2024-02-28. The arrival is on or before the end, so
                    // start becomes 2023-11-01 and the arrival matches. For arrival 2024-12-10,
                    // the end moves to 2025-02-28 instead, and the arrival again matches.
                    if (DateTime.Compare(end_date, start_date) < 0)
                    {
                        if (DateTime.Compare((DateTime)newrow["ARRIVE_DATE"], end_date) <= 0) start_date = start_date.AddYears(-1);
                        else end_date = end_date.AddYears(1);
                    }
                    // Both bounds are inclusive, so an arrival on the first or the last day of a
                    // season matches it.
                    if ((DateTime.Compare((DateTime)newrow["ARRIVE_DATE"], start_date) >= 0) && (DateTime.Compare((DateTime)newrow["ARRIVE_DATE"], end_date) <= 0))
                    {
                        newrow["SEASON_ID"] = season_row["SEASON_ID"];
                    }
                }
            }
            newrow.EndEdit();
            return newrow;
        }

        /// <summary>
        /// Runs the base checks first. Then, for each added or modified row, it requires
        /// PR_DETAIL_ID, RATE_TYPE_ID, CURRENCY_ID and VAT_TAX_ID to be found by primary key in
        /// their lookup tables, in that order, and DEPART_DATE to be no earlier than ARRIVE_DATE.
        /// The first failure throws a GARRERIAException carrying the message key, table and column,
        /// so later rows are not checked. Unchanged and deleted rows are skipped.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in this.DataTable.Rows)
            {
                if ((row.RowState == DataRowState.Added) || (row.RowState == DataRowState.Modified))
                {
                    // Rows.Find needs the lookup table to be in the DataSet and to have a primary
                    // key; LoadOtherDm or RefreshDm must run first to provide these tables.
                    if (this.DataSet.Tables["DM_PR_DETAIL"].Rows.Find(row["PR_DETAIL_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID");
                    }
                    if (this.DataSet.Tables["DM_RATE_TYPE"].Rows.Find(row["RATE_TYPE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_RATE_TYPE_ID", this.TableName, "RATE_TYPE_ID");
                    }
                    if (this.DataSet.Tables["DM_CURRENCY"].Rows.Find(row["CURRENCY_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", this.TableName, "CURRENCY_ID");
                    }
                    if (this.DataSet.Tables["DM_VAT_TAX"].Rows.Find(row["VAT_TAX_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_TAX_ID", this.TableName, "VAT_TAX_ID");
                    }
                    //Kiem tra ngay khoi hanh
                    if (DateTime.Compare((DateTime)row["ARRIVE_DATE"], (DateTime)row["DEPART_DATE"]) > 0)
                    {
                        // A departure on the same date and time as the arrival passes; only a
                        // departure strictly before the arrival is rejected.
                        throw new GARRERIAException(null, "MSG_INVALID_DEPART_DATE", this.TableName, "DEPART_DATE");
                    }

                }
            }
        }

        /// <summary>
        /// Loads each lookup table only when the DataSet does not contain it yet, so tables already
        /// loaded by another object on the same DataSet are left as they are. Every table except
        /// DM_SEASON is limited to ACTIVE=1.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");
            }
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
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_SEASON") < 0)
            {
                // Seasons are loaded without the ACTIVE filter. AddNew reads MONTH_START,
                // DAY_START, MONTH_END and DAY_END from this table.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME,MONTH_START,DAY_START,MONTH_END,DAY_END", "1=1");
            }
        }

        /// <summary>
        /// Reloads all eight lookup tables unconditionally, with the same columns and filters as
        /// LoadOtherDm; the two lists have to stay in step when a table is added.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME,MONTH_START,DAY_START,MONTH_END,DAY_END", "1=1");
        }

        /// <summary>
        /// Reads one booking by PR_KEY through a parameterised query and copies the seven selected
        /// columns into a new BookingInfo. GUEST_NAME is FIRST_NAME and LAST_NAME joined by a
        /// comma, so 'A' and 'B' give 'A,B'. When no row matches, the returned object keeps its
        /// defaults: empty strings, and today's date for both dates.
        /// </summary>
        public static BookingInfo GetBookingInfo(object pr_key_booking, GARRERIAMain ftsmain)
        {
            string sql = "SELECT FIRST_NAME + ',' + LAST_NAME AS GUEST_NAME, ARRIVE_DATE, DEPART_DATE, ADDRESS, EMAIL, PHONE, COUNTRY_ID FROM HT_BOOKING WHERE HT_BOOKING.PR_KEY ="+ ftsmain.BuildParameterName("PR_KEY");
            System.Data.Common.DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(command, "PR_KEY", DbType.Guid, pr_key_booking);
            BookingInfo bki = new BookingInfo();
            using (IDataReader dr = ftsmain.DbMain.ExecuteReader(command))
            {
                // If several rows came back, each one overwrites the values of the one before, so
                // the last row read is kept.
                while (dr.Read())
                {
                    bki.Guest_Name = dr.GetString(0);
                    bki.Arrive_Date = dr.GetDateTime(1);
                    bki.Depart_Date = dr.GetDateTime(2);
                    bki.Address = dr.GetString(3);
                    bki.Email = dr.GetString(4);
                    bki.Phone = dr.GetString(5);
                    bki.Country_Id = dr.GetString(6);
                }
            }
            return bki;
        }

        #endregion
    }

    /// <summary>
    /// Simple holder for the guest and stay details that GetBookingInfo returns. The parameterless
    /// constructor leaves the strings empty and both dates at DateTime.Today as of construction.
    /// </summary>
    public class BookingInfo
    {
        private string mGuest_Name = string.Empty;
        private DateTime mArrive_Date = DateTime.Today;
        private DateTime mDepart_Date = DateTime.Today;
        private string mAddress = string.Empty;
        private string mEmail = string.Empty;
        private string mPhone = string.Empty;
        private string mCountry_Id = string.Empty;

        public BookingInfo()
        { }

        /// <summary>
        /// Copies each argument into its field as given, with no checks on the dates or the
        /// strings.
        /// </summary>
        public BookingInfo(string guest_name, DateTime arrive_date, DateTime depart_date, string address, string email, string phone,string countryid)
        {
            this.mGuest_Name = guest_name;
            this.mArrive_Date = arrive_date;
            this.mDepart_Date = depart_date;
            this.mAddress = address;
            this.mEmail = email;
            this.mPhone = phone;
            this.mCountry_Id = countryid;
        }

        #region - Properties -

        public string Guest_Name
        {
            get { return mGuest_Name; }
            set { mGuest_Name = value; }
        }

        public DateTime Arrive_Date
        {
            get { return mArrive_Date; }
            set { mArrive_Date = value; }
        }

        public DateTime Depart_Date
        {
            get { return mDepart_Date; }
            set { mDepart_Date = value; }
        }

        public string Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }

        public string Email
        {
            get { return mEmail; }
            set { mEmail = value; }
        }

        public string Phone
        {
            get { return mPhone; }
            set { mPhone = value; }
        }

        public string Country_Id
        {
            get { return mCountry_Id; }
            set { mCountry_Id = value; }
        }

        #endregion
    }
}
