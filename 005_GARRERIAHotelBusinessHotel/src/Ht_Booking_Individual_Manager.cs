/*
 * Handles one individual hotel booking (a folio) together with its guests, per-day prices, billing
 * and payments, all as tables in the manager's shared DataSet. The constructor loads lookup
 * tables, builds the table wrappers over that DataSet and registers them in ObjectList. Prices
 * come from SYS_TRAN_CALCULATION formulas, which are copied into SYS_TRAN_CALCULATION_ORIG with
 * their fields renamed to the original-currency (_ORIG) columns. The field-driven
 * ColumnValueChanged re-evaluates every dependent formula recursively; the other overloads then
 * convert _ORIG amounts to local columns with folio row 0's exchange rate. Companion guests are
 * edited in the DM_GUEST_TMP copy, and UpdateData writes that copy back into DM_GUEST and rebuilds
 * HT_FOLIO_GUEST before the base save runs.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using static GARRERIA.ShareBusiness.Hotel.HotelEnum;
using GARRERIA.Global.Utilities;
using Functions = GARRERIA.Base.Utilities.Functions;
using GARRERIA.ShareBusiness;


namespace GARRERIA.HotelBusiness.Hotel
{
    /// <summary>
    /// Overrides ManagerBase hooks for loading, checking, saving, restoring and copying a record.
    /// Almost every method works on folio row 0 and reads its dates, keys and exchange rate from
    /// there.
    /// </summary>
    public class Ht_Booking_Individual_Manager : ManagerBase
    {
        /// <summary>
        /// Folio header wrapper; its first row is the booking that pricing, guests and logging all
        /// refer to.
        /// </summary>
        public Ht_Folio ht_Folio;
        /// <summary>
        /// Links between the folio and its guests; UpdateDm_Guest deletes and rebuilds it from
        /// dm_Guest on every changed save.
        /// </summary>
        public Ht_Folio_Guest ht_Folio_Guest;
        /// <summary>
        /// Guest master rows for this booking; the row with IS_PRIMARY 1 is the main guest and the
        /// rest are companions mirrored in DM_GUEST_TMP.
        /// </summary>
        public Dm_Guest dm_Guest;
        private Ht_Folio_Billing ht_Folio_Billing;
        private Ht_Folio_Payment ht_Folio_Payment;
        /// <summary>
        /// Created on first use by the GetHTRate overloads and then reused.
        /// </summary>
        private HT_Rate mHT_Rate;
        /// <summary>
        /// Created on first use by GetHTCommission.
        /// </summary>
        private HT_Commission mHT_Commission;
        /// <summary>
        /// Created on first use by GetHTDiscount.
        /// </summary>
        private HT_Discount mHT_Discount;
        /// <summary>
        /// Per-day price rows filled by PrepareSplitPrice and exposed through the Ht_Folio_Price
        /// property.
        /// </summary>
        private HT_Folio_Price ht_Folio_Price;

        /// <summary>
        /// The order matters: LoadDm fills the DM_ tables before RegisterDefaultValues binds
        /// lookups to them, and CreateGuest_Tmp must run before AddNewData or LoadData_Guest_Tmp
        /// touch DM_GUEST_TMP.
        /// </summary>
        public Ht_Booking_Individual_Manager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            LoadDm();
            this.ht_Folio = new Ht_Folio(ftsmain, DataSet, FolioUseIn.NORMAL, tran_id);
            ht_Folio.LoadDefaultValue(TranId);
            ht_Folio_Guest = new Ht_Folio_Guest(ftsmain, DataSet);
            ht_Folio_Guest.LoadDefaultValue(TranId);
            // When IndexOf reports DM_GUEST at a position above zero, that table is dropped before
            // Dm_Guest is built over the same DataSet.
            if (DataSet.Tables.IndexOf("DM_GUEST") > 0)
            {
                DataSet.Tables.Remove("DM_GUEST");
            }
            dm_Guest = new Dm_Guest(ftsmain, DataSet);
            ht_Folio_Billing = new Ht_Folio_Billing(ftsmain, DataSet, HtFolioBillingUseIn.INSERT_ONLY);
            ht_Folio_Payment = new Ht_Folio_Payment(ftsmain, DataSet);
            ht_Folio_Price = new HT_Folio_Price(ftsmain, DataSet);
            // Registers the six table wrappers in ObjectList; the lookup and calculation tables
            // from LoadDm and the DM_GUEST_TMP copy are not added there.
            ObjectList.Add(ht_Folio);
            ObjectList.Add(ht_Folio_Guest);
            ObjectList.Add(dm_Guest);
            ObjectList.Add(ht_Folio_Billing);
            ObjectList.Add(ht_Folio_Payment);
            ObjectList.Add(ht_Folio_Price);
            // CopyRecord reads TranNoField when it resets the transaction number of a copied
            // folio.
            TranDateField = "TRAN_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";
            // RegisterDefaultValues reads DataSet.Tables by name, so it depends on LoadDm having
            // run first. CreateGuest_Tmp gives DM_GUEST_TMP the DM_GUEST column layout with no
            // rows.
            RegisterDefaultValues();
            CreateGuest_Tmp();
        }

        /// <summary>
        /// Adds a room vacancy check after the base rules. It passes the folio's own PR_KEY along
        /// with its arrival, departure and room. The casts need ARRIVE_DATE, DEPART_DATE and
        /// ROOM_ID to hold values, because a DBNull cell throws an InvalidCastException.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if ((ht_Folio.IsValidRow(0) == true))
            {
                if (ht_Folio.CheckVacant(ht_Folio.DataTable.Rows[0]["PR_KEY"], (DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"], (DateTime)ht_Folio.DataTable.Rows[0]["DEPART_DATE"], (string)ht_Folio.DataTable.Rows[0]["ROOM_ID"]) == false)
                {
                    // The room id fills the {0} placeholder of the message.
                    throw new GARRERIAException("ROOM {0} BOOKED", ht_Folio.DataTable.Rows[0]["ROOM_ID"] );
                }
                
            }
            
        }

        protected override void InsertDefaultConfigs()
        {
            // CopyRecord reads AUTO_TRAN_NO when deciding whether to reset the transaction number
            // of a copy.
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", ConfigType.BOOLEAN, false);
            InsertConfigValue("AUTO_TRAN_NO", ConfigType.BOOLEAN, true);
        }

        public override void RegisterDefaultValues()
        {
            // Hashtable.Add throws on a duplicate key, so clearing first lets this run more than
            // once, for example after a refresh.
            DefaultHashTable.Clear();
            
            DefaultHashTable.Add("BOOKING_TYPE", new GARRERIAComboBox(HotelEnum.Ht_Booking_TypeToBind.GetBookingTypeList(GARRERIAMain)));
            // Each lookup is bound to a DM_ table by name. DataSet.Tables returns null for a name
            // that was never loaded, so LoadDm must have created the table.
            DefaultHashTable.Add("MARKET_ID", new GARRERIALookUp(DataSet.Tables["DM_MARKET"], "MARKET_NAME", "MARKET_ID"));
            DefaultHashTable.Add("CURRENCY_ID", new GARRERIALookUp(DataSet.Tables["DM_CURRENCY"], "CURRENCY_NAME", "CURRENCY_ID"));
            DefaultHashTable.Add("PR_DETAIL_ID", new GARRERIALookUp(DataSet.Tables["DM_PR_DETAIL"], "PR_DETAIL_NAME", "PR_DETAIL_ID"));
            DefaultHashTable.Add("VAT_TAX_ID", new GARRERIALookUp(DataSet.Tables["DM_VAT_TAX"], "VAT_TAX_NAME", "VAT_TAX_ID"));
            DefaultHashTable.Add("SEASON_ID", new GARRERIALookUp(DataSet.Tables["DM_SEASON"], "SEASON_NAME", "SEASON_ID"));
            DefaultHashTable.Add("COUNTRY_ID", new GARRERIALookUp(DataSet.Tables["DM_COUNTRY"], "COUNTRY_NAME", "COUNTRY_ID"));
            DefaultHashTable.Add("RATE_TYPE_ID", new GARRERIALookUp(DataSet.Tables["DM_RATE_TYPE"], "RATE_TYPE_NAME", "RATE_TYPE_ID"));
            DefaultHashTable.Add("NATIONALITY_ID", new GARRERIALookUp(DataSet.Tables["DM_NATIONALITY"], "NATIONALITY_NAME", "NATIONALITY_ID"));
            DefaultHashTable.Add("RELIGION_ID", new GARRERIALookUp(DataSet.Tables["DM_RELIGION"], "RELIGION_NAME", "RELIGION_ID"));
            
        }

        /// <summary>
        /// Each table is loaded only when it is absent, so repeated calls keep the existing tables
        /// and their rows; RefreshDm is the variant that reloads everything. Rate types follow
        /// TranId: DAY_BOOKING keeps rows with IS_DAY 1, HOUR_BOOKING keeps rows with IS_HOUR 1,
        /// and any other id keeps every active rate type.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("DM_RATE_TYPE") < 0)
            {
                if (TranId == HotelEnum.BookingIndividualType.DAY_BOOKING.ToString())
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1 and IS_DAY =1");
                }
                else if (TranId == HotelEnum.BookingIndividualType.HOUR_BOOKING.ToString())
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1 and IS_HOUR =1");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1");
                }
               
            }
            if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,PHONE,FAX,EMAIL", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_RELIGION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RELIGION", "RELIGION_ID,RELIGION_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_NATIONALITY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NATIONALITY", "NATIONALITY_ID,NATIONALITY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_SEASON") < 0)
            {
                // Seasons use the filter 1=1, so inactive ones load too. Their month and day
                // columns are what SetSeason compares with the arrival date.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME,MONTH_START,DAY_START,MONTH_END,DAY_END", "1=1");
            }

            if (DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_GUEST_LIST") < 0)
            {
                // All guests are loaded under the name DM_GUEST_LIST, so they stay apart from the
                // DM_GUEST table that dm_Guest edits.
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_GUEST_LIST", "", "1=1", "select * from DM_GUEST");
            }

            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Only the formulas for this TranId are loaded. The _ORIG copy is built only when
                // the table is newly loaded here, so an existing SYS_TRAN_CALCULATION keeps its
                // current copy.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                this.RefreshSysCalulation();
            }
           
        }

        /// <summary>
        /// Builds SYS_TRAN_CALCULATION_ORIG, the table ColumnValueChanged evaluates, by moving
        /// every formula onto the original-currency columns. For example, a row with FIELD_ID
        /// AMOUNT and a formula such as .UNIT_PRICE.*.QUANTITY. becomes AMOUNT_ORIG with
        /// .UNIT_PRICE_ORIG.*.QUANTITY., while .QUANTITY. stays as it is.
        /// </summary>
        private void RefreshSysCalulation()
        {
            // DataSet.Tables.Add throws on a duplicate table name, so an earlier copy is removed
            // before the new one is added.
            if (DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"] != null)
            {
                DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
                DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            }
            DataTable dt = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            dt.TableName = "SYS_TRAN_CALCULATION_ORIG";
            DataSet.Tables.Add(dt);

            foreach (DataRow dr in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // Field ids are compared after Trim and must match exactly, so any id not in this
                // list keeps its name.
                if (dr["field_id"].ToString().Trim() == "UNIT_PRICE")
                    dr["field_id"] = "UNIT_PRICE_ORIG";
                if (dr["field_id"].ToString().Trim() == "SERVICE_AMOUNT")
                    dr["field_id"] = "SERVICE_AMOUNT_ORIG";
                if (dr["field_id"].ToString().Trim() == "AMOUNT")
                    dr["field_id"] = "AMOUNT_ORIG";
                if (dr["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                    dr["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                if (dr["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                    dr["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                if (dr["field_id"].ToString().Trim() == "COMMISSION_AMOUNT")
                    dr["field_id"] = "COMMISSION_AMOUNT_ORIG";
                if (dr["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                    dr["field_id"] = "TOTAL_AMOUNT_ORIG";
                // Only tokens wrapped in dots are replaced. .AMOUNT. cannot match inside
                // .TOTAL_AMOUNT., because there an underscore, not a dot, comes before AMOUNT, so
                // each total keeps its own renamed token.
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".SERVICE_AMOUNT.", ".SERVICE_AMOUNT_ORIG.");
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".COMMISSION_AMOUNT.", ".COMMISSION_AMOUNT_ORIG.");
                // Leaves each rewritten row unchanged, so the copy carries no pending edits.
                dr.AcceptChanges();
            }
    
        }

        /// <summary>
        /// Reloads every lookup and calculation table without the presence checks of LoadDm, using
        /// the same TranId filter for rate types, and then always rebuilds the _ORIG formula copy
        /// so it matches the fresh formulas.
        /// </summary>
        public override void RefreshDm()
        {
            if (TranId == HotelEnum.BookingIndividualType.DAY_BOOKING.ToString())
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1 and IS_DAY =1");
            }
            else if (TranId == HotelEnum.BookingIndividualType.HOUR_BOOKING.ToString())
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1 and IS_HOUR =1");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RATE_TYPE", "RATE_TYPE_ID,RATE_TYPE_NAME", "ACTIVE=1");
            }
            
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_RELIGION", "RELIGION_ID,RELIGION_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_NATIONALITY", "NATIONALITY_ID,NATIONALITY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,PHONE,FAX,EMAIL", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SEASON", "SEASON_ID,SEASON_NAME,MONTH_START,DAY_START,MONTH_END,DAY_END", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME,PAX,ROOM_CLASS_COLOR", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_GUEST_LIST", "", "1=1", "select * from DM_GUEST");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            RefreshSysCalulation();
        }

        /// <summary>
        /// After the base adds a blank record, this adds the primary guest and writes its GUEST_ID
        /// into folio-guest row 0. It reads that id from dm_Guest row 0, so the new primary guest
        /// is expected at index 0. DM_GUEST_TMP is then rebuilt, and it holds only non-primary
        /// guests.
        /// </summary>
        public override void AddNewData()
        {
            base.AddNewData();
            DataRow dr = dm_Guest.AddNewDataRow(true);
            dr["IS_PRIMARY"] = (int)IS_PRIMARY.YES;
            ht_Folio_Guest.SetValue(0, "GUEST_ID", dm_Guest.GetValue(0, "GUEST_ID"));
            LoadData_Guest_Tmp();
        }

        private void CreateGuest_Tmp()
        {
            // The 0=1 condition returns no rows, so only the DM_GUEST columns are loaded into
            // DM_GUEST_TMP.
            string sqlCmd = @"select * from DM_GUEST where 0=1";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DM_GUEST_TMP");
        }

        /// <summary>
        /// Refills DM_GUEST_TMP with copies of every non-deleted companion guest (IS_PRIMARY equal
        /// to NO). GUEST_ID is copied with the other values, and UpdateDm_Guest uses it to find the
        /// matching DM_GUEST row again.
        /// </summary>
        public void LoadData_Guest_Tmp()
        {
            if (DataSet.Tables["DM_GUEST_TMP"].Rows.Count > 0)
            {
                DataSet.Tables["DM_GUEST_TMP"].Clear();
            }
            foreach (DataRow dr in dm_Guest.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted && Convert.ToInt16(dr["IS_PRIMARY"]) == (short)IS_PRIMARY.NO)
                {
                    DataRow drNew = DataSet.Tables["DM_GUEST_TMP"].NewRow();
                    // Cloning ItemArray copies the values, so later edits to the temporary row do
                    // not reach dm_Guest until UpdateDm_Guest copies them back.
                    drNew.ItemArray = (Object[])dr.ItemArray.Clone();
                    DataSet.Tables["DM_GUEST_TMP"].Rows.Add(drNew);
                }
            }
            // Marks the copies as unchanged. Afterwards only user edits make DM_GUEST_TMP show up
            // in HasChanged, and only rows deleted after this point reach the Deleted branch of
            // UpdateDm_Guest.
            DataSet.Tables["DM_GUEST_TMP"].AcceptChanges();
        }

        /// <summary>
        /// Clears the six registered wrappers. The lookup tables and DM_GUEST_TMP are left alone,
        /// and callers such as CopyRecord and LoadRecordWithPrkey rebuild the temporary copy
        /// afterwards.
        /// </summary>
        public override void ClearData()
        {
            ht_Folio.Clear();
            ht_Folio_Guest.Clear();
            dm_Guest.Clear();
            ht_Folio_Billing.Clear();
            ht_Folio_Payment.Clear();
            ht_Folio_Price.Clear();
        }

        /// <summary>
        /// Copies the folio, its folio-guest links and its guests into a new unsaved record. It
        /// does nothing when there is no folio row. The snapshots are taken before ClearData, which
        /// would otherwise empty the source tables.
        /// </summary>
        public override void CopyRecord()
        {
            if (ht_Folio.DataTable.Rows.Count == 0)
            {
                return;
            }
            List<DataTable> listDataSource = new List<DataTable>();
            DataTable dt = ht_Folio.DataTable.Copy();
            listDataSource.Add(dt);
            dt = ht_Folio_Guest.DataTable.Copy();
            listDataSource.Add(dt);
            dt = dm_Guest.DataTable.Copy();
            listDataSource.Add(dt);
       
            this.ClearData();
            foreach (DataRow dr in listDataSource[0].Rows)
            {
                DataRow drNew = ht_Folio.AddNew(dr);
                // Each copy starts as a BOOKING with no room. CheckBusinessRules casts ROOM_ID to
                // string for its vacancy check.
                drNew["STATUS"] = HotelEnum.FolioStatus.BOOKING.ToString();
                drNew["ROOM_ID"] = string.Empty;
                // With AUTO_TRAN_NO on, the number is reset to the DF_EMPTY_TRANS_NO system value
                // instead of keeping the source number.
                if ((bool)GetConfigValue("AUTO_TRAN_NO") == true && TranNoField.Length != 0)
                {
                    drNew[TranNoField] = GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO");
                }
                
                drNew.EndEdit();
            }

            foreach (DataRow dr in listDataSource[1].Rows)
            {
                // The folio-guest rows keep their original GUEST_ID values. UpdateDm_Guest
                // rebuilds HT_FOLIO_GUEST from dm_Guest when the copy is saved.
                this.AddNewDetail(1, dr);
            }

            foreach (DataRow dr in listDataSource[2].Rows)
            {
                DataRow drNew = dm_Guest.AddNew(dr);
                // Each copied guest gets a newly generated GUEST_ID, so the copy gets its own
                // DM_GUEST rows and does not share the source's rows.
                string guest_id = GARRERIAMain.TableManager.GenerateNewId("DM_GUEST");
                drNew["GUEST_ID"] = guest_id;
                drNew.EndEdit();
            }

            LoadData_Guest_Tmp();
        }

        /// <summary>
        /// Returns the VAT rate for folio row 0's VAT_TAX_ID. Rows.Find needs a primary key on
        /// DM_VAT_TAX. When nothing matches, the result is an int 0, while a found rate keeps the
        /// column's type, so callers should convert rather than cast.
        /// </summary>
        public object GetValueTaxRate()
        {
            DataRow dr = DataSet.Tables["DM_VAT_TAX"].Rows.Find(ht_Folio.DataTable.Rows[0]["VAT_TAX_ID"]);
            if (dr != null)
            {
                return dr["VAT_TAX_RATE"];
            }
            return 0;
        }

        /// <summary>
        /// Recomputes the local-currency columns of every valid folio row from their _ORIG values.
        /// Every row uses the exchange rate of row 0. Amounts are rounded to DECIMAL_AMOUNT places
        /// and the unit price to DECIMAL_PRICE places through SetFieldValue.
        /// </summary>
        public void ColumnValueChanged()
        {
            foreach (DataRow dr in ht_Folio.DataTable.Rows)
            {
                if (ht_Folio.IsValidRow(dr) == true)
                {
                    decimal exchangeRate = (decimal)ht_Folio.DataTable.Rows[0]["EXCHANGE_RATE"];
                    SetFieldValue(dr, "UNIT_PRICE", Functions.GetAmount(GARRERIAMain, dr["UNIT_PRICE_ORIG"], exchangeRate));
                    SetFieldValue(dr, "AMOUNT", Functions.GetAmount(GARRERIAMain, dr["AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(dr, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, dr["VAT_TAX_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(dr, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, dr["DISCOUNT_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(dr, "SERVICE_AMOUNT", Functions.GetAmount(GARRERIAMain, dr["SERVICE_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(dr, "COMMISSION_AMOUNT", Functions.GetAmount(GARRERIAMain, dr["COMMISSION_AMOUNT_ORIG"], exchangeRate));
                    SetFieldValue(dr, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, dr["TOTAL_AMOUNT_ORIG"], exchangeRate));
                }
            }
        }

       
        /// <summary>
        /// Re-evaluates every formula in SYS_TRAN_CALCULATION_ORIG that mentions fieldName, then
        /// recurses on each updated field, so a change flows down the chain of formulas, for
        /// example UNIT_PRICE_ORIG to AMOUNT_ORIG to TOTAL_AMOUNT_ORIG. A null row means folio row
        /// 0. An invalid row, or a null row when row 0 is invalid, stops the method without
        /// changes. Formulas must not refer to each other in a cycle, or the recursion never ends.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (row == null)
            {
                if (ht_Folio.IsValidRow(0) == true)
                {
                    row = ht_Folio.DataTable.Rows[0];
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (ht_Folio.IsValidRow(row) == false)
                {
                    return;
                }
            }

            ArrayList fieldList = new ArrayList();
            // The filter looks for the field name wrapped in dots. For example, "unit_price_orig"
            // becomes the pattern *.UNIT_PRICE_ORIG.*. Dependent field names are collected first
            // and recursed on only after the loop over this view ends.
            DataView dv = new DataView(DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView drv in dv)
            {
                fieldList.Add(drv["FIELD_ID"].ToString().Trim());
                // AMOUNT_ORIG is built up one day at a time so that each day can have its own
                // price.
                if (drv["FIELD_ID"].ToString().Trim().ToUpper() == "AMOUNT_ORIG")
                {
                    // Counts days from arrival while the running date is still before departure,
                    // then counts a same-instant stay as one. Example: arriving 10 Jan 14:00 and
                    // departing 12 Jan 12:00 gives 2. Arriving at 14:00 and departing at 18:00 the
                    // same day gives 1. Identical arrival and departure give 0, then 1.
                    int num_days = 0;
                    DateTime dat_tmp = (DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"];
                    
                    while (dat_tmp.CompareTo((DateTime)ht_Folio.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                    {
                        num_days++;
                        dat_tmp = dat_tmp.AddDays(1);
                    }
                    dat_tmp = (DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"];
                    if (dat_tmp.CompareTo((DateTime)ht_Folio.DataTable.Rows[0]["DEPART_DATE"]) == 0)
                    {
                        num_days++;
                    }
                    // The total starts at int 0. SetFieldValue's default branch stores it
                    // unrounded, and the column conversion makes the later decimal cast work.
                    SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), 0);
                    dat_tmp = (DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"];
                    for (int i = 1; i <= num_days; i++)
                    {
                        decimal unitprice = 0;
                        // The daily price comes from the rate tables when the USE_HT_RATE system
                        // variable is true, and from ht_Folio.GetPrice otherwise.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_HT_RATE"))
                        {
                            unitprice = GetHTRate(dat_tmp);
                        }
                        else
                        {
                            unitprice = ht_Folio.GetPrice(dat_tmp);
                        }
                        // The formula becomes an ADO.NET column expression: the dots are removed,
                        // colons become dots, SYSTEM:INT32 therefore ends up as System.Int32, and
                        // the day's price is put in as a literal with any decimal comma changed to
                        // a point. NUM_DAYS becomes 1. With prices 100 and 120 and a formula of
                        // UNIT_PRICE_ORIG times NUM_DAYS, the two passes add 100 and 120, which
                        // gives 220.
                        DataColumn calculation = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                        drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32").Replace("UNIT_PRICE_ORIG", unitprice.ToString().Replace(",", ".")).Replace("NUM_DAYS", "1"));
                        // A temporary CALCULATION column evaluates the expression against the row.
                        // Its values come from ht_Folio.DataTable, so row must belong to that
                        // table, and the column is removed right after each use so that the next
                        // one with the same name can be added.
                        ht_Folio.DataTable.Columns.Add(calculation);
                        SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), (decimal)row[drv["FIELD_ID"].ToString()] + (decimal)row["calculation"]);
                        row.EndEdit();
                        ht_Folio.DataTable.Columns.Remove(calculation);
                        dat_tmp = dat_tmp.AddDays(1);
                    }
                }
                else
                {
                    // Fields other than AMOUNT_ORIG are evaluated once, with the same text changes
                    // and with no price or NUM_DAYS substitution.
                    DataColumn calculation = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                        drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    ht_Folio.DataTable.Columns.Add(calculation);
                    SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    ht_Folio.DataTable.Columns.Remove(calculation);
                }
               
               
            }
            // Recursing here, after the view is done, sends each updated field's change on to the
            // formulas that depend on it. A field reached by several paths is recalculated each
            // time.
            foreach (object field in fieldList)
            { 
                ColumnValueChanged(row, field.ToString()); 
            }
            
        }


        /// <summary>
        /// Converts one row's _ORIG amounts and unit price into local currency with the exchange
        /// rate of folio row 0. An invalid row is left unchanged. The rate, commission and discount
        /// lookups call this after their formula chain has run.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {

            if (ht_Folio.IsValidRow(row) == false)
            {
                return;
            }
            decimal exchangeRate = (decimal)ht_Folio.DataTable.Rows[0]["EXCHANGE_RATE"];
            SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchangeRate));
            SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchangeRate));
            SetFieldValue(row, "SERVICE_AMOUNT", Functions.GetAmount(GARRERIAMain, row["SERVICE_AMOUNT_ORIG"], exchangeRate));
            SetFieldValue(row, "COMMISSION_AMOUNT", Functions.GetAmount(GARRERIAMain, row["COMMISSION_AMOUNT_ORIG"], exchangeRate));
            SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchangeRate));
            SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchangeRate));
            SetFieldValue(row, "UNIT_PRICE", Functions.GetAmount(GARRERIAMain, row["UNIT_PRICE_ORIG"], exchangeRate));
        }

        /// <summary>
        /// Use for set value = value with round, and set value for dr with round
        /// </summary>
        /// <param name="row">Row which will be set value with round</param>
        /// <param name="fieldname">Field of fieldname will be round</param>
        /// <param name="value">Value with Round</param>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            // The field name is upper-cased, so matching ignores case. The listed amounts round to
            // DECIMAL_AMOUNT, QUANTITY rounds to DECIMAL_QTY and UNIT_PRICE rounds to
            // DECIMAL_PRICE. Any other field, including every _ORIG column, is stored unrounded. A
            // rounded field needs a boxed decimal, because the (decimal) cast throws on an int or
            // a double.
            switch (fieldname.ToUpper())
            {
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "COMMISSION_AMOUNT":
                case "SERVICE_AMOUNT":
                case "TOTAL_AMOUNT":
                case "AMOUNT":
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;
                case "QUANTITY":
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                case "UNIT_PRICE":
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                default:
                     row[fieldname] = value;
                    break;
            }
        }

        public void ColumnUnitPriceValueChanged()
        {
            decimal unitPrice = (decimal)ht_Folio.GetValue(0, "UNIT_PRICE");
        }

        /// <summary>
        /// Resizes the guest list so that it holds pax guests in all: every companion row is
        /// deleted and pax - 1 blank companions are added. For example, pax 3 gives 2 companions,
        /// and pax 1 or less gives none. Data already typed for companions is dropped. Nothing
        /// happens when there is no folio row.
        /// </summary>
        public void PaxValueChanged(int pax)
        {
            if (ht_Folio.DataTable.Rows.Count > 0)
            {
                dm_Guest.DeleteAllWithFilter("IS_PRIMARY=0");
                 for (int i = 0; i < pax - 1; i++)
                 {
                    DataRow newRow = dm_Guest.AddNewDataRow(true);
                    newRow["IS_PRIMARY"] = (short)IS_PRIMARY.NO;
                    newRow.EndEdit();
                 }
                 LoadData_Guest_Tmp();
            }
        }

        /// <summary>
        /// UpdateDm_Guest runs before the base save, so the edits to the temporary guests and the
        /// rebuilt folio-guest rows are part of what the base class saves.
        /// </summary>
        public override void UpdateData()
        {
            if (HasChanged() == true)
            {
                UpdateDm_Guest();
            }
            base.UpdateData();
        }

        /// <summary>
        /// There is nothing to save without a folio row. Edits to DM_GUEST_TMP count as changes
        /// even before they are copied into DM_GUEST. Billing and payment tables are not checked
        /// here.
        /// </summary>
        public override bool HasChanged()
        {
            if (DataSet.Tables["HT_FOLIO"].Rows.Count == 0)
            {
                return false;
            }
            if (DataSet.Tables["HT_FOLIO"].GetChanges() != null ||
                DataSet.Tables["HT_FOLIO_GUEST"].GetChanges() != null ||
                DataSet.Tables["DM_GUEST"].GetChanges() != null ||
                 DataSet.Tables["DM_GUEST_TMP"].GetChanges() != null ||
                 DataSet.Tables["HT_FOLIO_PRICE"].GetChanges() != null)
            {
                return true;
            }
            return false;
            
        }

        public override void RestoreData()
        {
            // EndEdit first commits pending edits, so RejectChanges rolls them back as well, to
            // the last accepted state. DM_GUEST_TMP is not rejected; it is rebuilt from the
            // restored guests.
            EndEdit();
            DataSet.Tables["HT_FOLIO"].RejectChanges();
            DataSet.Tables["HT_FOLIO_GUEST"].RejectChanges();
            DataSet.Tables["DM_GUEST"].RejectChanges();
            DataSet.Tables["HT_FOLIO_PRICE"].RejectChanges();
            LoadData_Guest_Tmp();
        }

        /// <summary>
        /// Copies companion edits from DM_GUEST_TMP back into DM_GUEST, deletes guests whose
        /// temporary rows were deleted, and rebuilds HT_FOLIO_GUEST. When the folio row is missing
        /// or deleted, the temporary copy is only cleared.
        /// </summary>
        private void UpdateDm_Guest()
        {
            if (ht_Folio.DataTable.Rows.Count > 0 && ht_Folio.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {

                // Rows.Find needs GUEST_ID as the primary key of DM_GUEST, so it is set here
                // before the lookups.
                dm_Guest.DataTable.PrimaryKey = new DataColumn[] { dm_Guest.DataTable.Columns["GUEST_ID"] };
                foreach (DataRow dr in DataSet.Tables["DM_GUEST_TMP"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // A temporary row whose GUEST_ID is not in DM_GUEST is skipped, so new
                        // companions have to be created in dm_Guest, as PaxValueChanged does, and
                        // not only in the temporary copy.
                        DataRow newRow = dm_Guest.DataTable.Rows.Find(dr["GUEST_ID"]);
                        if (newRow != null)
                        {
                            newRow["GUEST_FIRST_NAME"] = dr["GUEST_FIRST_NAME"];
                            newRow["GUEST_LAST_NAME"] = dr["GUEST_LAST_NAME"];
                            // GUEST_CLASS_ID is always overwritten with the DEFAULT_GUEST_CLASS_ID
                            // system value and is not copied from the temporary row.
                            newRow["GUEST_CLASS_ID"] = GARRERIAMain.SystemVars.GetSystemVar("DEFAULT_GUEST_CLASS_ID");
                            newRow["GUEST_TITLE"] = dr["GUEST_TITLE"];
                            newRow["GUEST_ADDRESS"] = dr["GUEST_ADDRESS"];
                            newRow["COUNTRY_ID"] = dr["COUNTRY_ID"];
                            // A companion with an empty country gets the folio's country.
                            if ((string)newRow["COUNTRY_ID"] == string.Empty)
                            {
                                newRow["COUNTRY_ID"] = ht_Folio.DataTable.Rows[0]["COUNTRY_ID"];
                            }
                            newRow["NATIONALITY_ID"] = dr["NATIONALITY_ID"];
                            newRow["RELIGION_ID"] = dr["RELIGION_ID"];
                            newRow["EMAIL"] = dr["EMAIL"];
                            newRow["PHONE"] = dr["PHONE"];
                            newRow["FAX"] = dr["FAX"];
                            newRow["GENDER"] = dr["GENDER"];
                            newRow["DOB"] = dr["DOB"];
                            newRow["IDENTITY_TYPE"] = dr["IDENTITY_TYPE"];
                            newRow["IDENTITY_NO"] = dr["IDENTITY_NO"];
                            newRow["IDENTITY_DATE"] = dr["IDENTITY_DATE"];
                            newRow["VISA_NO"] = dr["VISA_NO"];
                            newRow["VISA_DATE"] = dr["VISA_DATE"];
                            newRow["VISA_EXPIRE_DATE"] = dr["VISA_EXPIRE_DATE"];
                            newRow.EndEdit();
                        }
                    }
                    else if (dr.RowState == DataRowState.Deleted)
                    {
                        // The current values of a deleted row cannot be read, so the Original
                        // GUEST_ID is used to find the guest to delete.
                        DataRow newRow = dm_Guest.DataTable.Rows.Find(dr["GUEST_ID", DataRowVersion.Original]);
                        if (newRow != null)
                        {
                            newRow.Delete();
                        }
                    }
                }
                // The links are rebuilt from scratch: one row for each remaining guest, holding
                // the folio's PR_KEY and its current STATUS as the guest status.
                ht_Folio_Guest.DeleteAll();
                foreach (DataRow dr in dm_Guest.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        DataRow drNew = ht_Folio_Guest.AddNew();
                        drNew["FR_KEY"] = ht_Folio.GetValue(0, "PR_KEY");
                        drNew["GUEST_ID"] = dr["GUEST_ID"];
                        drNew["GUEST_STATUS"] = ht_Folio.GetValue(0, "STATUS");
                        drNew.EndEdit();
                        // The primary guest's names and country are copied onto the folio header,
                        // so a rename there also changes the folio. The (short) cast expects
                        // IS_PRIMARY to be stored as Int16.
                        if ((short)dr["IS_PRIMARY"] == 1)
                        {
                            ht_Folio.DataTable.Rows[0]["FIRST_NAME"] = dr["GUEST_FIRST_NAME"];
                            ht_Folio.DataTable.Rows[0]["LAST_NAME"] = dr["GUEST_LAST_NAME"];
                            ht_Folio.DataTable.Rows[0]["COUNTRY_ID"] = dr["COUNTRY_ID"];
                        }
                    }
                }

                // Guest stay dates are set from folio row 0's arrival and departure, using the
                // SetValue overload that takes no row index.
                if (ht_Folio_Guest.DataTable.Rows.Count > 0)
                {
                    ht_Folio_Guest.SetValue("GUEST_ARRIVE_DATE", Convert.ToDateTime(ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]));
                    ht_Folio_Guest.SetValue("GUEST_DEPART_DATE", Convert.ToDateTime(ht_Folio.DataTable.Rows[0]["DEPART_DATE"]));
                }
            }
            else
            {
                DataSet.Tables["DM_GUEST_TMP"].Clear();
            }
        }

        /// <summary>
        /// Loads a saved booking by folio key. Folio guests must load before GetCmdDMGuest, because
        /// it builds its guest query from their GUEST_IDs. When they are empty, the command is null
        /// and dm_Guest stays cleared. The key must match a folio, since row 0 is read afterwards.
        /// </summary>
        public override void LoadRecordWithPrkey(object key)
        {
            this.ClearData();
            ht_Folio.LoadDataByID(key);
            ht_Folio_Guest.LoadDataByFrkey(key);
            if (GetCmdDMGuest() != null)
            {
                dm_Guest.LoadDataByCommand(GetCmdDMGuest());
            }
            LoadData_Guest_Tmp();
            ht_Folio_Billing.LoadDataByFrkey(key);
            ht_Folio_Payment.LoadDataByFrkey(key);
            string sqlCmd = @"select * from HT_FOLIO_PRICE ";
            DbCommand cmd = null;
            // Price rows belong to the folio itself when PR_KEY_BOOKING_DETAIL is Guid.Empty, and
            // to the booking detail otherwise. PrepareSplitPrice uses the same rule, and the
            // organization filter is added in both cases.
            if ((Guid)ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
            {
                sqlCmd += " where PR_KEY_HT_FOLIO = " + GARRERIAMain.BuildParameterName("PR_KEY_HT_FOLIO") + @" AND " + GetOrganizationFilter();
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, ht_Folio.DataTable.Rows[0]["PR_KEY"]);
            }
            else
            {
                sqlCmd += " where PR_KEY_BOOKING_DETAIL = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING_DETAIL") + @" AND " + GetOrganizationFilter();
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_BOOKING_DETAIL", DbType.Guid, ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"]);
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HT_FOLIO_PRICE");
           

        }

        /// <summary>
        /// Builds a parameterized IN query over the non-deleted folio-guest rows. For three guests
        /// the parameters are GUEST_ID0, GUEST_ID1 and GUEST_ID2, because the list's count is read
        /// before each value is added. The query sorts the primary guest first, and the method
        /// returns null when there are no guests.
        /// </summary>
        private DbCommand GetCmdDMGuest()
        {
            DbCommand cmd = null;
            string guestId = string.Empty;
            List<object> guestIdValues = new List<object>();
            foreach (DataRow dr in ht_Folio_Guest.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    string paramName = GARRERIAMain.BuildParameterName("GUEST_ID" + guestIdValues.Count);
                    if (guestId == string.Empty)
                    {
                        guestId = paramName;
                    }
                    else
                    {
                        guestId += @"," + paramName;
                    }
                    guestIdValues.Add(dr["GUEST_ID"].ToString());
                   
                }
            }
            if (guestId.Length > 0)
            {
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand("select * from DM_GUEST where GUEST_ID in (" + guestId + ") order by IS_PRIMARY desc");
                for (int i = 0; i < guestIdValues.Count; i++)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "GUEST_ID" + i, DbType.String, guestIdValues[i]);
                }
            }
            return cmd;
        }
        
        /// <summary>
        /// Looks up the room rate for folio row 0 from its season, market, PR_DETAIL_ID, rate type,
        /// room class, currency, transaction date and arrival date. A rate of 0 leaves the price as
        /// it is. Any other rate is written to UNIT_PRICE_ORIG, passed down the formula chain and
        /// then converted to local currency.
        /// </summary>
        public void GetHTRate()
        {
            if (ht_Folio.IsValidRow(0) == false)
            {
                return;
            }
            if (mHT_Rate == null)
            {
                mHT_Rate = new HT_Rate(GARRERIAMain);
            }
            decimal rate = mHT_Rate.GetHTRate(ht_Folio.GetValue("SEASON_ID").ToString(), ht_Folio.GetValue("MARKET_ID").ToString(), ht_Folio.GetValue("PR_DETAIL_ID").ToString(),
                                              ht_Folio.GetValue("RATE_TYPE_ID").ToString(), ht_Folio.GetValue("ROOM_CLASS_ID").ToString(), ht_Folio.GetValue("CURRENCY_ID").ToString(),
                                              (DateTime)ht_Folio.GetValue("TRAN_DATE"), (DateTime)ht_Folio.GetValue("ARRIVE_DATE"));
            if (rate != 0)
            {
                ht_Folio.DataTable.Rows[0]["UNIT_PRICE_ORIG"] = rate;
                ColumnValueChanged(ht_Folio.DataTable.Rows[0], "UNIT_PRICE_ORIG");
                ColumnValueChanged(ht_Folio.DataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Same lookup as the public overload, but for one charge date, so each day of a stay can
        /// get its own rate. It returns 0 when folio row 0 is invalid or no rate is found.
        /// ColumnValueChanged and PrepareSplitPrice call it once per day.
        /// </summary>
        private decimal GetHTRate(DateTime datecharge)
        {
            if (ht_Folio.IsValidRow(0) == false)
            {
                return 0;
            }
            if (mHT_Rate == null)
            {
                mHT_Rate = new HT_Rate(GARRERIAMain);
            }
            decimal rate = mHT_Rate.GetHTRate(ht_Folio.GetValue("SEASON_ID").ToString(), ht_Folio.GetValue("MARKET_ID").ToString(), ht_Folio.GetValue("PR_DETAIL_ID").ToString(),
                                              ht_Folio.GetValue("RATE_TYPE_ID").ToString(), ht_Folio.GetValue("ROOM_CLASS_ID").ToString(), ht_Folio.GetValue("CURRENCY_ID").ToString(),
                                              (DateTime)ht_Folio.GetValue("TRAN_DATE"), datecharge);
            return rate;
        }

        /// <summary>
        /// Looks up a commission by PR_DETAIL_ID, commission type and transaction date. For the
        /// ROOM_REV, ROOM_CHARGE and AMOUNT types the value is taken as an amount in
        /// COMMISSION_AMOUNT_ORIG; any other type puts it in COMMISSION_RATE. The formula chain and
        /// currency conversion follow, and a 0 result changes nothing.
        /// </summary>
        public void GetHTCommission()
        {
            if (ht_Folio.IsValidRow(0) == false)
            {
                return;
            }
            if (mHT_Commission == null)
            {
                mHT_Commission = new HT_Commission(GARRERIAMain);
            }
            decimal commission = mHT_Commission.GetHTCommission(ht_Folio.GetValue("PR_DETAIL_ID").ToString(), ht_Folio.GetValue("COMMISSION_TYPE").ToString(), (DateTime)ht_Folio.GetValue("TRAN_DATE"));
            if (commission != 0)
            {
                if (ht_Folio.GetValue("COMMISSION_TYPE").ToString() == CommissionType.ROOM_REV.ToString() || ht_Folio.GetValue("COMMISSION_TYPE").ToString() == CommissionType.ROOM_CHARGE.ToString() || ht_Folio.GetValue("COMMISSION_TYPE").ToString() == CommissionType.AMOUNT.ToString())
                {
                    ht_Folio.DataTable.Rows[0]["COMMISSION_AMOUNT_ORIG"] = commission;
                    ColumnValueChanged(ht_Folio.DataTable.Rows[0], "COMMISSION_AMOUNT_ORIG");
                }
                else
                {
                    ht_Folio.DataTable.Rows[0]["COMMISSION_RATE"] = commission;
                    ColumnValueChanged(ht_Folio.DataTable.Rows[0], "COMMISSION_RATE");
                }
                ColumnValueChanged(ht_Folio.DataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Same pattern as GetHTCommission, for discounts: the AMOUNT, ROOM_CHARGE and ROOM_REV
        /// types fill DISCOUNT_AMOUNT_ORIG, any other type fills DISCOUNT_RATE, and a 0 result
        /// changes nothing.
        /// </summary>
        public void GetHTDiscount()
        {
            if (ht_Folio.IsValidRow(0) == false)
            {
                return;
            }
            if (mHT_Discount == null)
            {
                mHT_Discount = new HT_Discount(GARRERIAMain);
            }
            decimal discount = mHT_Discount.GetHTDiscount(ht_Folio.GetValue("PR_DETAIL_ID").ToString(), ht_Folio.GetValue("DISCOUNT_TYPE").ToString(), (DateTime)ht_Folio.GetValue("TRAN_DATE"));
            if (discount != 0)
            {
                if (ht_Folio.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.AMOUNT.ToString() || ht_Folio.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.ROOM_CHARGE.ToString() || ht_Folio.GetValue("DISCOUNT_TYPE").ToString() == DiscountType.ROOM_REV.ToString())
                {
                    ht_Folio.DataTable.Rows[0]["DISCOUNT_AMOUNT_ORIG"] = discount;
                    ColumnValueChanged(ht_Folio.DataTable.Rows[0], "DISCOUNT_AMOUNT_ORIG");
                }
                else
                {
                    ht_Folio.DataTable.Rows[0]["DISCOUNT_RATE"] = discount;
                    ColumnValueChanged(ht_Folio.DataTable.Rows[0], "DISCOUNT_RATE");
                }
                ColumnValueChanged(ht_Folio.DataTable.Rows[0]);
            }
        }
        /// <summary>
        /// Sets folio row 0's SEASON_ID from the DM_SEASON row whose month and day range contains
        /// the arrival date. When no season matches, SEASON_ID keeps its value.
        /// </summary>
        public void SetSeason()
        {

            if (ht_Folio.IsValidRow(0) == true)
            {
                foreach (DataRow dr in DataSet.Tables["DM_SEASON"].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        // Seasons are placed in the arrival year. When several match, the last
                        // matching row wins. A season that wraps over the year end is stretched
                        // across it next to the arrival, and an invalid day such as 29 February
                        // throws.
                        DateTime seasonStart = new DateTime(((DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]).Year, (int)dr["MONTH_START"], (int)dr["DAY_START"]);
                        DateTime seasonEnd = new DateTime(((DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]).Year, (int)dr["MONTH_END"], (int)dr["DAY_END"]);
                        // Example: a 1 Dec to 28 Feb season with arrival on 15 Jan 2024 first
                        // gives 1 Dec 2024 to 28 Feb 2024. The arrival is on or before the end, so
                        // the start moves to 1 Dec 2023. Arriving on 20 Dec 2024 moves the end to
                        // 28 Feb 2025 instead.
                        if (seasonEnd.CompareTo(seasonStart) < 0)
                        {
                            if (((DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]).CompareTo(seasonEnd) <= 0) seasonStart = seasonStart.AddYears(-1);
                            else seasonEnd = seasonEnd.AddYears(1);
                        }
                        // Both bounds are at midnight and inclusive, so an arrival with a time of
                        // day on the end date compares greater than seasonEnd and falls outside
                        // that season.
                        if (((DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]).CompareTo(seasonStart) >= 0 &&
                            ((DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"]).CompareTo(seasonEnd) <= 0)
                        {
                            ht_Folio.DataTable.Rows[0]["SEASON_ID"] = dr["SEASON_ID"];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes one log entry of TRAN_ID, TRAN_DATE and TRAN_NO for folio row 0 when logging is
        /// on. An added row logs ADD and any other valid row logs EDIT. A row that is not valid
        /// logs DELETE with its Original values, the only ones a deleted row still exposes.
        /// </summary>
        private void DoLogging()
        {
            if (IsLogging == false)
            {
                return;
            }
            if (ht_Folio.DataTable.Rows.Count > 0)
            {
                DataRow dr = ht_Folio.DataTable.Rows[0];
                if (ht_Folio.IsValidRow(dr) == true)
                {
                    if (dr.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, dr["TRAN_ID"].ToString() + "," + dr["TRAN_DATE"] + "," + dr["TRAN_NO"]);
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT, dr["TRAN_ID"].ToString() + "," + dr["TRAN_DATE"] + "," + dr["TRAN_NO"]);
                    }
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE, dr["TRAN_ID", DataRowVersion.Original].ToString() + "," + dr["TRAN_DATE", DataRowVersion.Original] + "," + dr["TRAN_NO", DataRowVersion.Original]);
                }
            }
        }

        /// <summary>
        /// DoLogging reads RowState, so it has to run before changes are accepted. Here it runs
        /// after the base work, inside the same save transaction.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            base.UpdateOtherData(tran);
            DoLogging();
        }


        /// <summary>
        /// Makes sure HT_FOLIO_PRICE has one row per stay day, counted the same way as in
        /// ColumnValueChanged, keyed by the folio or the booking detail as in LoadRecordWithPrkey.
        /// Existing day rows and their prices are kept; each missing date gets the rate from
        /// GetHTRate, which may be 0. Dates must match exactly, time of day included.
        /// </summary>
        public void PrepareSplitPrice()
        {
            if (ht_Folio.IsValidRow(0) == true)
            {
                // A composite key of owner and DATE is set only so that Rows.Find works, and the
                // finally block puts the previous key back even if a step throws. Setting the key
                // throws if the table already holds two rows with the same pair.
                DataColumn[] tempPrimaryKey = ht_Folio_Price.DataTable.PrimaryKey;
                try
                {
                    if ((Guid)ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
                    {
                        ht_Folio_Price.DataTable.PrimaryKey = new DataColumn[] { ht_Folio_Price.DataTable.Columns["PR_KEY_HT_FOLIO"], ht_Folio_Price.DataTable.Columns["DATE"] };
                    }
                    else
                    {
                        ht_Folio_Price.DataTable.PrimaryKey = new DataColumn[] { ht_Folio_Price.DataTable.Columns["PR_KEY_BOOKING_DETAIL"], ht_Folio_Price.DataTable.Columns["DATE"] };
                    }

                 
                    int num_days = 0;
                    DateTime dat_tmp = (DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"];
                    
                    while (dat_tmp.CompareTo((DateTime)ht_Folio.DataTable.Rows[0]["DEPART_DATE"]) < 0)
                    {
                        num_days++;
                        dat_tmp = dat_tmp.AddDays(1);
                    }
                    dat_tmp = (DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"];
                    if (dat_tmp.CompareTo((DateTime)ht_Folio.DataTable.Rows[0]["DEPART_DATE"]) == 0)
                    {
                        num_days++;
                    }

                    dat_tmp = (DateTime)ht_Folio.DataTable.Rows[0]["ARRIVE_DATE"];
                    for (int i = 1; i <= num_days; i++)
                    {
                        if ((Guid)ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
                        {
                            if (ht_Folio_Price.DataTable.Rows.Find(new object[] { ht_Folio.DataTable.Rows[0]["PR_KEY"], dat_tmp }) == null)
                            {
                                decimal unitprice = GetHTRate(dat_tmp);
                                DataRow drNew = ht_Folio_Price.AddNew();
                                drNew["DATE"] = dat_tmp;
                                drNew["PR_KEY_HT_FOLIO"] = ht_Folio.DataTable.Rows[0]["PR_KEY"];
                                drNew["PRICE"] = unitprice;
                                drNew.EndEdit();
                            }
                        }
                        else
                        {
                            if (ht_Folio_Price.DataTable.Rows.Find(new object[] { ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"], dat_tmp }) == null)
                            {
                                decimal unitprice = GetHTRate(dat_tmp);
                                DataRow drNew = ht_Folio_Price.AddNew();
                                drNew["DATE"] = dat_tmp;
                                drNew["PR_KEY_BOOKING_DETAIL"] = ht_Folio.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"];
                                drNew["PRICE"] = unitprice;
                                drNew.EndEdit();
                            }
                        }
                        
                        dat_tmp = dat_tmp.AddDays(1);
                    }
                }
                finally
                {
                    ht_Folio_Price.DataTable.PrimaryKey = tempPrimaryKey;
                }
            }
            
        }

        public override void SetRole()
        {
            // The permission function is named TRAN_ followed by TranId, under HOTEL, so each
            // booking transaction id has its own permission entry.
            GARRERIAFunction = new GARRERIAFunction("TRAN_" + TranId, "HOTEL", true, true, true, true, false);
        }

        /// <summary>
        /// Gives callers the price wrapper that PrepareSplitPrice fills; the field itself cannot be
        /// replaced through this property.
        /// </summary>
        public HT_Folio_Price Ht_Folio_Price
        {
            get
            {
                return ht_Folio_Price;
            }
        }

        
    }
}
