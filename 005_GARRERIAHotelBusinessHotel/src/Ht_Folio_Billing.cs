/*
 * Keeps the charge lines of hotel folios in one data table and moves them between the database,
 * related sale records and the accounting ledger. The constructor's mode decides what LoadData
 * reads: the group-split lines of one booking, or the unpaid lines of checked-in folios for one
 * night-audit date. LoadOtherDm adds the lookup tables that the other methods search. The Query
 * methods merge restaurant, minibar, laundry, phone and POS charges into the table, and
 * ColumnValueChanged recomputes amounts from stored formulas and exchange rates. Saving runs
 * SetFix, SetTranNo, CreateLedger and the base save in one transaction, steered by the split
 * number, booking key and IsGetTranNo set beforehand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using System.Timers;
using System.Configuration;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using static GARRERIA.ShareBusiness.Hotel.HotelEnum;
using GARRERIA.AccBusiness.Sale;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

using GARRERIA.ShareBusiness.Acc;


namespace GARRERIA.HotelBusiness.Hotel
{
    /// <summary>
    /// Rows with SPLIT_NO_ID above zero are treated as folio-level splits and rows at or below zero
    /// as booking-group splits. IsLastFolioPayment, IsLastGroupPayment, the static payment checks
    /// and the booking load all rely on that sign. Every *_ORIG amount column holds the value in
    /// the row's own currency. The matching plain column holds the value converted to the main
    /// currency, and ColumnValueChanged keeps the two in step.
    /// </summary>
    public class Ht_Folio_Billing : ObjectBase
    {
        #region Instance members...

        /// <summary>
        /// Split that SetTranNo and CreateLedger act on. The initial 1 never survives construction,
        /// because every constructor overwrites it with the SPLIT_NO_ID_DEFAULT system variable.
        /// Callers pick another split through Split_No_Id before saving.
        /// </summary>
        private short mSplit_No_Id = 1;
        private string mComments = string.Empty;
        /// <summary>
        /// Booking key. When set, Billing-mode LoadData loads the whole booking's group lines
        /// instead of the base query, and CreateLedger takes the invoice customer from HT_BOOKING
        /// instead of from the line's folio.
        /// </summary>
        private object mPr_Key_Booking;
        /// <summary>
        /// Gate for SetTranNo. Both update methods clear it in their finally block, so it must be
        /// set again through IsGetTranNo before every save that should assign transaction numbers.
        /// </summary>
        private bool mIsGetTranNo;

        /// <summary>
        /// Transaction id handed to Functions.GetTranNo, so billing numbers come from the sequence
        /// kept for this id.
        /// </summary>
        private string mTran_Id = "BILLING";
        /// <summary>
        /// Date that night-audit loading and the nightaudit variants of the Query methods filter
        /// on. It defaults to the day the object was built.
        /// </summary>
        private DateTime mNight_Audit_Date = DateTime.Today;
        /// <summary>
        /// Mode fixed at construction. It selects the LoadData branch, whether LoadFields includes
        /// PR_KEY_BOOKING, which CheckBusinessRules runs, and whether UpdateData calls SetFix.
        /// </summary>
        private HtFolioBillingUseIn mUseIn;

        #endregion

        #region Constructor...

        /// <summary>
        /// mUseIn is assigned before LoadData and LoadFields because both branch on it. The five
        /// constructors share the same tail: the split is reset from the SPLIT_NO_ID_DEFAULT system
        /// variable (Convert.ToInt16 throws if that value does not fit a short), and
        /// ExcludedFieldList names the two columns the night-audit query pulls from other tables.
        /// </summary>
        public Ht_Folio_Billing(GARRERIAMain ftsmain, HtFolioBillingUseIn usein)
            : base(ftsmain, "HT_FOLIO_BILLING")
        {
            IsOrganizationFilter = true;
            mUseIn = usein;
            LoadData();
            LoadFields();
            mSplit_No_Id = Convert.ToInt16(base.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
        }

        /// <summary>
        /// The booking key must be stored before LoadData runs, since LoadData only uses the
        /// booking-wide query when mPr_Key_Booking is not null.
        /// </summary>
        public Ht_Folio_Billing(GARRERIAMain ftsmain, object pr_key_booking, HtFolioBillingUseIn usein)
            : base(ftsmain, "HT_FOLIO_BILLING")
        {
            IsOrganizationFilter = true;
            mUseIn = usein;
            mPr_Key_Booking = pr_key_booking;
            LoadData();
            LoadFields();
            mSplit_No_Id = Convert.ToInt16(base.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
        }

        /// <summary>
        /// With isempty true nothing is read from the database, so the table and the lookup tables
        /// from LoadOtherDm are absent until LoadData is called later.
        /// </summary>
        public Ht_Folio_Billing(GARRERIAMain ftsmain, bool isempty, HtFolioBillingUseIn usein)
            : base(ftsmain, "HT_FOLIO_BILLING")
        {
            IsOrganizationFilter = true;
            mUseIn = usein;
            if (!isempty)
                LoadData();

            LoadFields();
            mSplit_No_Id = Convert.ToInt16(base.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
        }

        /// <summary>
        /// Same as the booking constructor, but loading can be skipped. The stored key still
        /// affects a later LoadData and CreateLedger.
        /// </summary>
        public Ht_Folio_Billing(GARRERIAMain ftsmain, bool isempty, object pr_key_booking, HtFolioBillingUseIn usein)
            : base(ftsmain, "HT_FOLIO_BILLING")
        {
            IsOrganizationFilter = true;
            mUseIn = usein;
            mPr_Key_Booking = pr_key_booking;
            if (!isempty)
                LoadData();

            LoadFields();
            mSplit_No_Id = Convert.ToInt16(base.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
        }

        /// <summary>
        /// Works on a data set supplied by the caller and never calls LoadData. Lookup tables such
        /// as DM_SERVICE and SYS_TRAN_CALCULATION_ORIG are therefore only present if the caller
        /// loaded them into that data set.
        /// </summary>
        public Ht_Folio_Billing(GARRERIAMain ftsmain, DataSet ds, HtFolioBillingUseIn usein)
            : base(ftsmain, ds, "HT_FOLIO_BILLING", true)
        {
            IsOrganizationFilter = true;
            mUseIn = usein;
            LoadFields();
            mSplit_No_Id = Convert.ToInt16(base.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
            base.ExcludedFieldList = "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING";
        }

        #endregion

        #region Overridden methods...

        /// <summary>
        /// Rebuilds the column list from scratch on every call. The list starts with PR_KEY (the
        /// only field passed with true) and is otherwise every billing column in a fixed order.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_ITEM", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPLIT_NO_ID", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPLIT_NO_NAME", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_GROUP_PAYMENT", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PAYMENT", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHECK", DbType.Boolean, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NIGHT_AUDIT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ARRIVE_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_HOUR", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_MINUTE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_FIX", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HT_SHIFT_PR_KEY_POST", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HT_SHIFT_PR_KEY_PAYMENT", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_VAT", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_POSTED", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_AMOUNT_ORIG", DbType.Currency, false));
            // PR_KEY_BOOKING exists only in the night-audit result set, where LoadData adds it as
            // a computed column and fills it per row. Other modes leave it out.
            if (mUseIn == HtFolioBillingUseIn.Nightaudit)
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_BOOKING", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY_ORIG", DbType.Guid, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_AMOUNT_ORIG", DbType.Currency, false));
        }

        /// <summary>
        /// Appends to whatever list LoadFields built last, so a field added here is lost the next
        /// time LoadFields runs.
        /// </summary>
        public void AddFieldCollection(FieldInfo fieldinfo)
        {
            FieldCollection.Add(fieldinfo);
        }

        /// <summary>
        /// Each lookup table is loaded only if the data set does not hold it yet. Repeated calls
        /// from LoadData therefore do not reload them; RefreshDm is the path that forces a reload.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,IS_NONE_VAT", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("SEC_USER") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SEC_USER", "USER_ID,USER_NAME", "1=1");
            if (DataSet.Tables.IndexOf("DM_COUNTRY") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_SERVICE") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SERVICE", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
            if (DataSet.Tables.IndexOf("DM_PR_KEY_LINK") < 0)
            {
                // Lists the checked-in, non-hourly folios with their rooms. CheckBusinessRules
                // looks folios up here by PR_KEY, so the primary key set on the next line is
                // needed for Rows.Find to work.
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_NAME", "1=1", "SELECT HT_FOLIO.PR_KEY,HT_FOLIO.ROOM_ID, HT_FOLIO.SEASON_ID, HT_FOLIO.MARKET_ID, HT_FOLIO.PR_DETAIL_ID, HT_FOLIO.RATE_TYPE_ID, HT_FOLIO.ROOM_CLASS_ID, HT_FOLIO.CURRENCY_ID,HT_FOLIO.PR_KEY_BOOKING_DETAIL,HT_FOLIO.DEPART_DATE,HT_FOLIO.ARRIVE_DATE,HT_FOLIO.ARRIVE_HOUR,HT_FOLIO.ARRIVE_MINUTE,HT_FOLIO.DISCOUNT_TYPE,HT_FOLIO.DISCOUNT_RATE,HT_FOLIO.COMMISSION_TYPE,HT_FOLIO.COMMISSION_RATE,HT_FOLIO.UNIT_PRICE_ORIG,DM_ROOM.ROOM_NAME,DM_ROOM.PHONE_EXTENSION FROM HT_FOLIO INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE HT_FOLIO.HOURLY = 0 AND HT_FOLIO.STATUS = '" + FolioStatus.CurrentCheckIn.ToString() + "'");
                DataSet.Tables["DM_PR_KEY_LINK"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_PR_KEY_LINK"].Columns["PR_KEY"] };
            }
            // Created as an empty two-column table so the table exists in every mode. Night-audit
            // LoadData later clears and fills it with the bookings of checked-in guests.
            if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING") < 0)
            {
                DataSet.Tables.Add("FILTER_HT_BOOKING");
                DataSet.Tables["FILTER_HT_BOOKING"].Columns.Add("BOOKING_ID", Type.GetType("System.Guid"));
                DataSet.Tables["FILTER_HT_BOOKING"].Columns.Add("BOOKING_NAME", Type.GetType("System.String"));
            }
            // Loads the BILLING formulas and keeps a renamed copy, SYS_TRAN_CALCULATION_ORIG,
            // whose targets and references point at the *_ORIG columns. ColumnValueChanged
            // evaluates only this copy, so formulas run on original-currency amounts.
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='BILLING' and ACTIVE=1");

                DataTable dt = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                dt.TableName = "SYS_TRAN_CALCULATION_ORIG";
                DataSet.Tables.Add(dt);

                // Only five target fields are remapped here; any other FIELD_ID keeps its name.
                // For example, a row with FIELD_ID AMOUNT becomes AMOUNT_ORIG.
                foreach (DataRow row in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                {
                    if (row["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
                        row["FIELD_ID"] = "UNIT_PRICE_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "AMOUNT")
                        row["FIELD_ID"] = "AMOUNT_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
                        row["FIELD_ID"] = "VAT_TAX_AMOUNT_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "SERVICE_AMOUNT")
                        row["FIELD_ID"] = "SERVICE_AMOUNT_ORIG";
                    if (row["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
                        row["FIELD_ID"] = "TOTAL_AMOUNT_ORIG";

                    // The dots around each name make the match exact. Replacing .AMOUNT. leaves
                    // .VAT_TAX_AMOUNT. and .TOTAL_AMOUNT. alone, because in those names AMOUNT is
                    // preceded by an underscore, not a dot. For example, .QUANTITY.*.UNIT_PRICE.
                    // becomes .QUANTITY.*.UNIT_PRICE_ORIG.
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.".ToUpper(), ".UNIT_PRICE_ORIG.".ToUpper());
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.".ToUpper(), ".AMOUNT_ORIG.".ToUpper());
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.".ToUpper(), ".VAT_TAX_AMOUNT_ORIG.".ToUpper());
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".SERVICE_AMOUNT.".ToUpper(), ".SERVICE_AMOUNT_ORIG.".ToUpper());
                    row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.".ToUpper(), ".TOTAL_AMOUNT_ORIG.".ToUpper());

                    // Accepting each edited row leaves the copy without pending changes, so it
                    // holds just the rewritten rules.
                    row.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Reloads every lookup table without first checking whether it exists, then rebuilds the
        /// original-currency formula copy from the fresh SYS_TRAN_CALCULATION.
        /// </summary>
        public override void RefreshDm()
        {

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,IS_NONE_VAT", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SEC_USER", "USER_ID,USER_NAME", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_COUNTRY", "COUNTRY_ID,COUNTRY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SERVICE", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,UNIT_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_PR_KEY_LINK", "PR_KEY,ROOM_NAME", "1=1", "SELECT HT_FOLIO.PR_KEY,HT_FOLIO.ROOM_ID, HT_FOLIO.SEASON_ID, HT_FOLIO.MARKET_ID, HT_FOLIO.PR_DETAIL_ID, HT_FOLIO.RATE_TYPE_ID, HT_FOLIO.ROOM_CLASS_ID, HT_FOLIO.CURRENCY_ID, HT_FOLIO.PR_KEY_BOOKING_DETAIL,HT_FOLIO.DEPART_DATE,HT_FOLIO.ARRIVE_DATE,HT_FOLIO.ARRIVE_HOUR,HT_FOLIO.ARRIVE_MINUTE,HT_FOLIO.DISCOUNT_TYPE,HT_FOLIO.DISCOUNT_RATE,HT_FOLIO.COMMISSION_TYPE,HT_FOLIO.COMMISSION_RATE,HT_FOLIO.UNIT_PRICE_ORIG,DM_ROOM.ROOM_NAME,DM_ROOM.PHONE_EXTENSION FROM HT_FOLIO INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE HT_FOLIO.HOURLY = 0 AND HT_FOLIO.STATUS = '" + FolioStatus.CurrentCheckIn.ToString() + "'");
            DataSet.Tables["DM_PR_KEY_LINK"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_PR_KEY_LINK"].Columns["PR_KEY"] };


            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='BILLING' and ACTIVE=1");
            // Expects SYS_TRAN_CALCULATION_ORIG to exist already, as LoadOtherDm creates it.
            // Calling RefreshDm before any load would fail at this lookup. The old copy is removed
            // so a new one can be added under the same name.
            DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");

            DataTable dt = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            dt.TableName = "SYS_TRAN_CALCULATION_ORIG";
            DataSet.Tables.Add(dt);

            // This remapping covers seven fields: besides those in LoadOtherDm, it also maps
            // DISCOUNT_AMOUNT and COMMISSION_AMOUNT to their _ORIG columns. A refreshed copy can
            // therefore drive more formulas than the first one.
            foreach (DataRow row in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                if (row["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
                    row["FIELD_ID"] = "UNIT_PRICE_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "AMOUNT")
                    row["FIELD_ID"] = "AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
                    row["FIELD_ID"] = "VAT_TAX_AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "DISCOUNT_AMOUNT")
                    row["FIELD_ID"] = "DISCOUNT_AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "COMMISSION_AMOUNT")
                    row["FIELD_ID"] = "COMMISSION_AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "SERVICE_AMOUNT")
                    row["FIELD_ID"] = "SERVICE_AMOUNT_ORIG";
                if (row["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
                    row["FIELD_ID"] = "TOTAL_AMOUNT_ORIG";

                row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.".ToUpper(), ".UNIT_PRICE_ORIG.".ToUpper());
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.".ToUpper(), ".AMOUNT_ORIG.".ToUpper());
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.".ToUpper(), ".VAT_TAX_AMOUNT_ORIG.".ToUpper());
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.".ToUpper(), ".DISCOUNT_AMOUNT_ORIG.".ToUpper());
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".COMMISSION_AMOUNT.".ToUpper(), ".COMMISSION_AMOUNT_ORIG.".ToUpper());
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".SERVICE_AMOUNT.".ToUpper(), ".SERVICE_AMOUNT_ORIG.".ToUpper());
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.".ToUpper(), ".TOTAL_AMOUNT_ORIG.".ToUpper());

                row.AcceptChanges();
            }
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_BILLING;
        }

        /// <summary>
        /// In night-audit mode only one rule is checked: each added or modified valid row must bill
        /// a folio found in DM_PR_KEY_LINK, that is, a checked-in non-hourly folio. Other modes
        /// fall through to the base rules.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if (mUseIn == HtFolioBillingUseIn.Nightaudit)
            {
                int i = 0;
                foreach (DataRow row in DataTable.Rows)
                {
                    if (IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                        {
                            // Rows.Find depends on the primary key that LoadOtherDm or RefreshDm
                            // set on DM_PR_KEY_LINK.
                            if (DataSet.Tables["DM_PR_KEY_LINK"].Rows.Find(row["FR_KEY"]) == null)
                                throw new GARRERIAException(null, "MSG_INVALID_ROOM_ID", TableName, "FR_KEY", i);
                        }

                        // i counts only rows that pass IsValidRow, including unchanged ones, so
                        // the index reported with the error is the row's position among valid
                        // rows.
                        i++;
                    }
                }
            }
            else
                base.CheckBusinessRules();
        }

        /// <summary>
        /// A line can be created only while a POS shift is open. The shift key is stamped into
        /// HT_SHIFT_PR_KEY_POST and the currency defaults to the main currency, and every Query
        /// method inherits both through this call.
        /// </summary>
        public override DataRow AddNew()
        {
            if (base.GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }

            DataRow row = base.AddNew();

            row["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            row["HT_SHIFT_PR_KEY_POST"] = base.GARRERIAMain.UserInfo.POSShiftKey;
            row.EndEdit();

            return row;
        }

        #endregion

        #region Methods...

        /// <summary>
        /// Billing mode with no booking key, and any mode other than the two handled here, use the
        /// base load.
        /// </summary>
        public override void LoadData()
        {
            if (mUseIn == HtFolioBillingUseIn.Billing)
            {
                if (mPr_Key_Booking != null)
                {
                    // Joins billing lines to folios, booking details and bookings so that one
                    // booking key selects the lines of every folio in that booking.
                    // HT_FOLIO.ROOM_ID is added for display.
                    string query = "SELECT HT_FOLIO_BILLING.*,HT_FOLIO.ROOM_ID FROM HT_BOOKING INNER JOIN HT_FOLIO_BILLING INNER JOIN HT_FOLIO ON HT_FOLIO_BILLING.FR_KEY = HT_FOLIO.PR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY";
                    if (FieldList.Length > 0)
                        query = "SELECT " + FieldList + ",HT_FOLIO.ROOM_ID FROM HT_BOOKING INNER JOIN HT_FOLIO_BILLING INNER JOIN HT_FOLIO ON HT_FOLIO_BILLING.FR_KEY = HT_FOLIO.PR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY";
                    // SPLIT_NO_ID <= 0 keeps only group-split lines; folio-level splits of the
                    // same booking are not loaded here. Condittion from the base class is combined
                    // with AND.
                    if (Condittion.Length > 0)
                        query += " WHERE " + Condittion + " AND HT_BOOKING.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND HT_FOLIO_BILLING.SPLIT_NO_ID <=0";
                    else
                        query += " WHERE  HT_BOOKING.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND HT_FOLIO_BILLING.SPLIT_NO_ID <=0";
                    if (IdField.Length > 0)
                        query += " ORDER BY " + IdField;

                    // Clearing first keeps LoadDataSet from merging stale rows with the new result
                    // when LoadData is called again.
                    if (DataTable != null)
                        DataTable.Clear();

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, mPr_Key_Booking);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                    LoadOtherDm();
                }
                else
                    base.LoadData();
            }
            else if (mUseIn == HtFolioBillingUseIn.Nightaudit)
            {
                // The literal PR_KEY_BOOKING column is a placeholder with a Guid value, filled per
                // row from booking details further down. The left outer join starts from HT_FOLIO,
                // but the WHERE conditions on HT_FOLIO_BILLING columns keep only folios that have
                // billing lines.
                string query = "SELECT HT_FOLIO_BILLING.*,HT_FOLIO.PR_KEY_BOOKING_DETAIL,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY";
                if (FieldList.Length > 0)
                    query = "SELECT " + FieldList + ",HT_FOLIO.PR_KEY_BOOKING_DETAIL,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY";

                // Loads unpaid lines (IS_PAYMENT = 0) posted on the audit date for folios still
                // checked in. The organization filter is only applied when a base condition is
                // present.
                if (Condittion.Length > 0)
                    query += " WHERE " + Condittion + " AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO_BILLING.ORGANIZATION_ID") + " AND HT_FOLIO_BILLING.NIGHT_AUDIT_DATE = " + GARRERIAMain.BuildParameterName("NIGHT_AUDIT_DATE") + " AND HT_FOLIO_BILLING.IS_PAYMENT = 0 AND HT_FOLIO.STATUS = '" + FolioStatus.CurrentCheckIn.ToString() + "'";
                else
                    query += " WHERE  HT_FOLIO_BILLING.NIGHT_AUDIT_DATE = " + GARRERIAMain.BuildParameterName("NIGHT_AUDIT_DATE") + " AND HT_FOLIO_BILLING.IS_PAYMENT = 0 AND HT_FOLIO.STATUS = '" + FolioStatus.CurrentCheckIn.ToString() + "'";
                if (IdField.Length > 0)
                    query += " ORDER BY " + IdField;

                if (DataTable != null)
                    DataTable.Clear();

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.AddInParameter(cmd, "NIGHT_AUDIT_DATE", DbType.Date, mNight_Audit_Date);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                // Maps each booking detail of a checked-in folio to its booking (FR_KEY). The
                // primary key on PR_KEY lets the loop below use Rows.Find.
                query = "SELECT PR_KEY, FR_KEY FROM HT_BOOKING_DETAIL WHERE " + GetOrganizationFilter() + " AND PR_KEY IN (SELECT PR_KEY_BOOKING_DETAIL FROM HT_FOLIO WHERE STATUS = '" + FolioStatus.CurrentCheckIn.ToString() + "')";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING_DETAIL") >= 0)
                    DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "FILTER_HT_BOOKING_DETAIL");
                DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Columns["PR_KEY"] };

                // Copies each line's booking key through its PR_KEY_BOOKING_DETAIL. Lines whose
                // detail is not in the map keep the placeholder value.
                foreach (DataRow row in DataSet.Tables[TableName].Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        DataRow r = DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Rows.Find(row["PR_KEY_BOOKING_DETAIL"]);
                        if (r != null)
                        {
                            row["PR_KEY_BOOKING"] = r["FR_KEY"];
                            row.EndEdit();
                        }
                    }
                }

                // Accepting changes makes the filled PR_KEY_BOOKING values look as loaded, so they
                // are not treated as user edits when saving.
                DataSet.Tables[TableName].AcceptChanges();

                // Builds the booking list used to filter night-audit lines: one entry per booking
                // with a checked-in folio, named as FIRST_NAME,LAST_NAME.
                query = "SELECT DISTINCT HT_BOOKING_DETAIL.FR_KEY AS BOOKING_ID, HT_BOOKING.FIRST_NAME + ',' + HT_BOOKING.LAST_NAME AS BOOKING_NAME FROM HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING_DETAIL.PR_KEY IN (SELECT PR_KEY_BOOKING_DETAIL FROM HT_FOLIO WHERE STATUS = '" + FolioStatus.CurrentCheckIn.ToString() + "')";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                if (DataSet.Tables.IndexOf("FILTER_HT_BOOKING") >= 0)
                    DataSet.Tables["FILTER_HT_BOOKING"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "FILTER_HT_BOOKING");
                DataSet.Tables["FILTER_HT_BOOKING"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING"].Columns["BOOKING_ID"] };
                // Appends one more entry keyed by Guid.Empty and captioned with the localized
                // BOOKING_INDIVIDUAL_NAME text, after the primary key is set.
                DataSet.Tables["FILTER_HT_BOOKING"].Rows.Add(new object[] { Guid.Empty, GARRERIAMain.MsgManager.Localize("BOOKING_INDIVIDUAL_NAME") });
                DataSet.Tables["FILTER_HT_BOOKING"].AcceptChanges();

                LoadOtherDm();
            }
            else
                base.LoadData();
        }

        /// <summary>
        /// Starts from 0, so the result is never below 0. For splits {-2, 1, 3} it returns 3; for
        /// {-2, -1} or an empty table it returns 0.
        /// </summary>
        public short GetMaxSplitNoId()
        {
            short ret = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    ret = Math.Max(ret, (short)row["SPLIT_NO_ID"]);
            }

            return ret;
        }

        /// <summary>
        /// Mirror of GetMaxSplitNoId: it starts from 0 and never returns a positive value. For
        /// splits {-2, 1, 3} it returns -2; for {1, 3} it returns 0.
        /// </summary>
        public short GetMinSplitNoId()
        {
            short ret = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    ret = Math.Min(ret, (short)row["SPLIT_NO_ID"]);
            }

            return ret;
        }

        /// <summary>
        /// Marks every line of the given split as paid by the current user and the open POS shift.
        /// All lines share one timestamp, split into PAYMENT_DATE, PAYMENT_HOUR and PAYMENT_MINUTE.
        /// Nothing is saved until an update method runs.
        /// </summary>
        public void SetPayment(short splitnoid)
        {
            if (base.GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }

            DateTime dtm = DateTime.Now;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] == splitnoid)
                {
                    row["IS_PAYMENT"] = 1;
                    // A line already posted is unposted only if the HT_RE_PAYMENT check passes. If
                    // CheckSecurity throws, the empty catch swallows it and IS_POSTED stays 1, so
                    // CreateLedger will skip that line.
                    try
                    {
                        if ((short)row["IS_POSTED"] == 1)
                        {
                            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.HT_RE_PAYMENT, DataAction.ExecuteAction);
                            row["IS_POSTED"] = 0;
                        }
                    }
                    catch
                    {
                    }

                    row["USER_ID"] = GARRERIAMain.UserInfo.UserID;
                    row["PAYMENT_DATE"] = dtm.Date;
                    row["PAYMENT_HOUR"] = dtm.Hour;
                    row["PAYMENT_MINUTE"] = dtm.Minute;
                    row["HT_SHIFT_PR_KEY_PAYMENT"] = base.GARRERIAMain.UserInfo.POSShiftKey;
                }
            }
        }

        /// <summary>
        /// Returns true only when the split has at least one line and every such line has
        /// IS_PAYMENT other than 0. A split with no lines counts as not paid.
        /// </summary>
        public bool IsPayment(short splitnoid)
        {
            bool ex = false;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] == splitnoid)
                {
                    ex = true;
                    if ((short)row["IS_PAYMENT"] == 0)
                        return false;
                }
            }

            if (!ex)
                return false;
            else
                return true;
        }

        /// <summary>
        /// True if any line of the split already has a TRAN_NO, and also true when the split has no
        /// lines. False means lines exist but none is numbered, which is the case where SetTranNo
        /// draws a new number.
        /// </summary>
        private bool IsTranNo(short splitnoid)
        {
            bool ex = false;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] == splitnoid)
                {
                    ex = true;
                    if (row["TRAN_NO"].ToString().Trim() != string.Empty)
                        return true;
                }
            }
            if (!ex)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the first non-blank TRAN_NO found in the split, or an empty string. SetTranNo
        /// uses it to copy an existing number to unnumbered lines, and CreateLedger uses it as the
        /// invoice number.
        /// </summary>
        public string GetTranNo(short splitnoid)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] == splitnoid && row["TRAN_NO"].ToString().Trim() != string.Empty)
                    return (string)row["TRAN_NO"];
            }

            return string.Empty;
        }

        /// <summary>
        /// True when no other folio-level split (SPLIT_NO_ID above zero) still has unpaid lines.
        /// Group splits and the given split itself are ignored.
        /// </summary>
        public bool IsLastFolioPayment(short splitnoid)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (short)row["IS_PAYMENT"] == 0
                    && (short)row["SPLIT_NO_ID"] != splitnoid
                    && (short)row["SPLIT_NO_ID"] > 0)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Group counterpart of IsLastFolioPayment: only splits at or below zero, other than the
        /// given one, can make it false.
        /// </summary>
        public bool IsLastGroupPayment(short splitnoid)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (short)row["IS_PAYMENT"] == 0
                    && (short)row["SPLIT_NO_ID"] != splitnoid
                    && (short)row["SPLIT_NO_ID"] <= 0)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Finds a line that could absorb another charge of the same service: it must still be on
        /// its original folio (FR_KEY equals FR_KEY_ORIG) and match price, discount, VAT rate and
        /// split exactly. Returns null when none matches.
        /// </summary>
        public DataRow CheckExistsService(string serviceid, decimal unitpriceorig, decimal discountrate, decimal vattaxrate, short splitnoid)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)row["FR_KEY_ORIG"]
                    && (string)row["SERVICE_ID"] == serviceid
                    && (decimal)row["UNIT_PRICE_ORIG"] == unitpriceorig
                    && (decimal)row["DISCOUNT_RATE"] == discountrate
                    && (decimal)row["VAT_TAX_RATE"] == vattaxrate
                    && (short)row["SPLIT_NO_ID"] == splitnoid)
                    return row;
            }

            return null;
        }

        /// <summary>
        /// True when any line still on its original folio bills the service, whatever its price or
        /// split.
        /// </summary>
        public bool CheckExistsService(string serviceid)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)row["FR_KEY_ORIG"]
                    && (string)row["SERVICE_ID"] == serviceid)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first line of the service on its original folio that is not fixed (IS_FIX =
        /// 0). SetFix(false) leaves hourly-charge lines in that state.
        /// </summary>
        public DataRow GetServiceChargeHourly(string serviceid)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)row["FR_KEY_ORIG"]
                    && (string)row["SERVICE_ID"] == serviceid
                    && (short)row["IS_FIX"] == 0)
                    return row;
            }

            return null;
        }

        /// <summary>
        /// Matches the service on the exact TRAN_DATE value. Because CompareTo also compares the
        /// time part, a date carrying a time will not match a midnight TRAN_DATE.
        /// </summary>
        public DataRow GetServiceChargeDaily(string serviceid, DateTime date)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)row["FR_KEY_ORIG"]
                    && (string)row["SERVICE_ID"] == serviceid
                    && (date.CompareTo((DateTime)row["TRAN_DATE"]) == 0))
                    return row;
            }

            return null;
        }

        /// <summary>
        /// True when the folio has a line of the SERVICE_ID_CHARGE_ROOM service that is still on
        /// its original folio. The system variable is read again for each row checked.
        /// </summary>
        public bool CheckExistsServiceChargeRoom(object fr_key)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)row["FR_KEY_ORIG"]
                    && object.Equals(fr_key, row["FR_KEY"])
                    && (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM"))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// With move true every unfixed line is fixed. Otherwise lines of the
        /// SERVICE_ID_CHARGE_HOURLY service stay open, which is the form night-audit UpdateData
        /// uses before saving.
        /// </summary>
        public void SetFix(bool move)
        {
            if (move)
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (short)row["IS_FIX"] == 0)
                    {
                        row["IS_FIX"] = 1;
                        row.EndEdit();
                    }
                }
            }
            else
            {
                String service_id_charge_hourly = (String)base.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY");

                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (short)row["IS_FIX"] == 0
                        && ((String)row["SERVICE_ID"] != service_id_charge_hourly))
                    {
                        row["IS_FIX"] = 1;
                        row.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes every field whose formula in SYS_TRAN_CALCULATION_ORIG mentions fieldName,
        /// then repeats the step for each recomputed field. A change therefore cascades along the
        /// formula chain. For example, a change to UNIT_PRICE_ORIG updates AMOUNT_ORIG and then
        /// whatever depends on AMOUNT_ORIG. A null row is ignored.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (row == null)
                return;

            ArrayList al = new ArrayList();
            // The filter matches names wrapped in dots, for example *.QUANTITY.*. This is why
            // LoadOtherDm writes every reference in that form.
            foreach (DataRowView rowview in new DataView(DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                al.Add(rowview["FIELD_ID"].ToString().Trim());

                // The formula becomes a DataColumn expression evaluated by ADO.NET. The dots
                // around names are removed and colons become dots, so .QUANTITY.*.UNIT_PRICE_ORIG.
                // reads QUANTITY*UNIT_PRICE_ORIG. The type name is restored to mixed case because
                // upper-casing turns System.Int32 into SYSTEM.INT32 once its dots are gone.
                DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), rowview["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                DataTable.Columns.Add(col);
                // The computed value is read from this row only and written through SetFieldValue,
                // so the usual rounding applies to the target field.
                SetFieldValue(row, rowview["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);
                row.EndEdit();
                // The temporary column must be removed before the next formula, since a second
                // column named CALCULATION cannot be added while the first exists.
                DataTable.Columns.Remove(col);
            }

            // The recursive calls run after the view loop ends, so the formula table is not
            // re-queried while it is being enumerated.
            foreach (object obj in al)
            {
                ColumnValueChanged(row, obj.ToString());
            }
        }

        /// <summary>
        /// Derives each main-currency amount from its *_ORIG value. In a foreign currency the value
        /// goes through Functions.GetAmount with the row's EXCHANGE_RATE; in the main currency it
        /// is copied unchanged. Run this after the ORIG-side formulas, as QueryCdr and QueryPos do.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            decimal exchangerate = (decimal)row["EXCHANGE_RATE"];

            if (((string)row["CURRENCY_ID"]) != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE", Functions.GetAmount(GARRERIAMain, row["UNIT_PRICE_ORIG"], exchangerate));
                    SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchangerate));
                    SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchangerate));
                    SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchangerate));
                    SetFieldValue(row, "COMMISSION_AMOUNT", Functions.GetAmount(GARRERIAMain, row["COMMISSION_AMOUNT_ORIG"], exchangerate));
                    SetFieldValue(row, "SERVICE_AMOUNT", Functions.GetAmount(GARRERIAMain, row["SERVICE_AMOUNT_ORIG"], exchangerate));
                    SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchangerate));
                }
            }
            else
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE", row["UNIT_PRICE_ORIG"]);
                    SetFieldValue(row, "AMOUNT", row["AMOUNT_ORIG"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT", row["VAT_TAX_AMOUNT_ORIG"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT", row["DISCOUNT_AMOUNT_ORIG"]);
                    SetFieldValue(row, "COMMISSION_AMOUNT", row["COMMISSION_AMOUNT_ORIG"]);
                    SetFieldValue(row, "SERVICE_AMOUNT", row["SERVICE_AMOUNT_ORIG"]);
                    SetFieldValue(row, "TOTAL_AMOUNT", row["TOTAL_AMOUNT_ORIG"]);
                }
            }
        }

        /// <summary>
        /// Rounds money amounts to TPSTVND decimals, unit price to TPDGVND decimals and quantity to
        /// the DECIMAL_QTY system variable. Other fields, including every *_ORIG column, are stored
        /// unrounded. The value is cast to decimal for rounded fields, so a DBNull there would
        /// throw.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            switch (fieldname.ToUpper())
            {
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "COMMISSION_AMOUNT":
                case "SERVICE_AMOUNT":
                case "TOTAL_AMOUNT":
                case "AMOUNT":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, GARRERIAMain.TPSTVND);
                    break;
                case "QUANTITY":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                case "UNIT_PRICE":
                    row[fieldname] = GARRERIA.Base.Utilities.Functions.Round((decimal)value, GARRERIAMain.TPDGVND);
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }



        #endregion

        #region Static methods...

        /// <summary>
        /// True when the folio has no unpaid folio-level line (SPLIT_NO_ID above zero). A folio
        /// with no lines at all also counts as fully paid, because the scalar query then returns
        /// nothing.
        /// </summary>
        public static bool IsPaymentAllFolio(GARRERIAMain ftsmain, object pr_key_folio)
        {
            string query = "select top 1 PR_KEY from HT_FOLIO_BILLING where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and SPLIT_NO_ID > 0 and IS_PAYMENT = 0";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, pr_key_folio);

            object retv = ftsmain.DbMain.ExecuteScalar(cmd);

            if (retv != null && retv != DBNull.Value)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Booking-wide version: any unpaid group line (SPLIT_NO_ID at or below zero) on any folio
        /// of the booking makes it false.
        /// </summary>
        public static bool IsPaymentAllGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string query = "select top 1 HT_FOLIO_BILLING.PR_KEY from HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY INNER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY where HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and HT_FOLIO_BILLING.SPLIT_NO_ID <= 0 and IS_PAYMENT = 0";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_booking);

            object retv = ftsmain.DbMain.ExecuteScalar(cmd);

            if (retv != null && retv != DBNull.Value)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Sums AMOUNT of the folio-level lines, paid or not. SUM over no rows yields NULL, which
        /// is returned as zero.
        /// </summary>
        public static decimal GetAmountFolio(GARRERIAMain ftsmain, object pr_key_folio)
        {
            string query = "select sum(AMOUNT) as AMOUNT from HT_FOLIO_BILLING where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and SPLIT_NO_ID > 0";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, pr_key_folio);

            object retv = ftsmain.DbMain.ExecuteScalar(cmd);

            if (retv != null && retv != DBNull.Value)
                return Convert.ToDecimal(retv);
            else
                return decimal.Zero;
        }

        /// <summary>
        /// Sums AMOUNT of the group lines across all folios of the booking, returning zero when
        /// there are none.
        /// </summary>
        public static decimal GetAmountGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string query = "select sum(HT_FOLIO_BILLING.AMOUNT) as AMOUNT from HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY INNER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY where HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and HT_FOLIO_BILLING.SPLIT_NO_ID <= 0";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_booking);

            object retv = ftsmain.DbMain.ExecuteScalar(cmd);

            if (retv != null && retv != DBNull.Value)
                return Convert.ToDecimal(retv);
            else
                return decimal.Zero;
        }

        /// <summary>
        /// Database-side form of CheckExistsService: it looks at saved lines only, limited to those
        /// still on their original folio.
        /// </summary>
        public static bool CheckExistsService(GARRERIAMain ftsmain, object pr_key_folio, string service_id)
        {
            string query = "select PR_KEY from HT_FOLIO_BILLING where FR_KEY = FR_KEY_ORIG and FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and SERVICE_ID = " + ftsmain.BuildParameterName("SERVICE_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(query);
            ftsmain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, pr_key_folio);
            ftsmain.DbMain.AddInParameter(cmd, "SERVICE_ID", DbType.String, service_id);

            object retv = ftsmain.DbMain.ExecuteScalar(cmd);

            if (retv != null && retv != DBNull.Value)
                return true;
            else
                return false;
        }

        #endregion

        #region Tran no - private

        /// <summary>
        /// Its number is the one written into the lines. Numbering is per organization when the
        /// TRAN_NO_BY_ORGANIZATION setting is on, otherwise shared, and in both cases it is keyed
        /// to the year of the current period start.
        /// </summary>
        private string GetTranNoTemp(DbTransaction tran)
        {
            if ((bool)base.GetConfigValue("TRAN_NO_BY_ORGANIZATION"))
            {
                return Functions.GetTranNo(mTran_Id, GetOrganizationID(), GARRERIAMain.DayStartOfCurrentYear.Year, GARRERIAMain, tran, (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"), (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"), false);
            }
            else
            {
                return Functions.GetTranNo(mTran_Id, string.Empty, GARRERIAMain.DayStartOfCurrentYear.Year, GARRERIAMain, tran, (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"), (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"), false);
            }
        }

        /// <summary>
        /// Same arguments as GetTranNoTemp except the final flag, which is true here. SetTranNo
        /// calls it right after GetTranNoTemp and discards the result, so it runs only for what
        /// Functions.GetTranNo does with that flag set.
        /// </summary>
        private string GetTranNo(DbTransaction tran)
        {
            if ((bool)base.GetConfigValue("TRAN_NO_BY_ORGANIZATION"))
            {
                return Functions.GetTranNo(mTran_Id, GetOrganizationID(), GARRERIAMain.DayStartOfCurrentYear.Year, GARRERIAMain, tran, (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"), (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"), true);
            }
            else
            {
                return Functions.GetTranNo(mTran_Id, string.Empty, GARRERIAMain.DayStartOfCurrentYear.Year, GARRERIAMain, tran, (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"), (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"), true);
            }
        }

        /// <summary>
        /// Needs IsGetTranNo set and AUTO_TRAN_NO on; the BILLING settings are loaded on first use.
        /// UpdateData calls it before CreateLedger because the invoice takes its number from these
        /// lines.
        /// </summary>
        internal void SetTranNo(DbTransaction tran)
        {
            if (mIsGetTranNo)
            {
                if (ConfigHashTable == null)
                    base.LoadConfigValue("BILLING");

                if ((bool)GetConfigValue("AUTO_TRAN_NO"))
                {
                    // Case one: the split has lines but none is numbered, so a fresh number is
                    // drawn and written to every line of the split.
                    if (!IsTranNo(mSplit_No_Id))
                    {
                        string tranno = GetTranNoTemp(tran);
                        GetTranNo(tran);

                        foreach (DataRow row in DataTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] == mSplit_No_Id)
                                row["TRAN_NO"] = tranno;
                        }
                    }
                    else
                    {
                        // Case two: reuses the split's existing number for lines still blank. An
                        // empty split also lands here, and then nothing changes.
                        string tranno = GetTranNo(mSplit_No_Id);

                        foreach (DataRow row in DataTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] == mSplit_No_Id && row["TRAN_NO"].ToString().Trim() == string.Empty)
                                row["TRAN_NO"] = tranno;
                        }
                    }
                }
            }
        }

        #endregion

        #region Implement UPDATE...

        /// <summary>
        /// Saves the billing lines and the given payment object in one transaction: numbering,
        /// ledger and billing rows first, then ht_folio_payment. Unlike UpdateData it never calls
        /// SetFix.
        /// </summary>
        public void UpdateDataWithPayemnt(Ht_Folio_Payment ht_folio_payment)
        {
            DbTransaction transaction = null;

            try
            {
                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {
                    // Offline mode uses a local transaction on this connection. Online mode lets
                    // DbMain hold the transaction, so transaction stays null there and the catch
                    // rolls back DbMain's transaction.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        conn.Open();
                        transaction = conn.BeginTransaction();
                    }
                    else
                        GARRERIAMain.DbMain.BeginTransactionOnline();

                    // SetTranNo must run before CreateLedger so the invoice can read the split's
                    // number, and CreateLedger before the billing save so its IS_POSTED = 1 marks
                    // are written in the same transaction.
                    SetTranNo(transaction);

                    CreateLedger(DataTable, transaction);
                    UpdateData(transaction);
                    ht_folio_payment.UpdateData(transaction);

                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        transaction.Commit();
                    else
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                }
            }
            catch (GARRERIAException exc)
            {
                try
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        transaction.Rollback();
                    else
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                }
                catch (Exception ex)
                {
                }
                // GARRERIAException passes through as is; any other error is wrapped in one.
                throw;
            }
            catch (Exception exc)
            {
                try
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        transaction.Rollback();
                    else
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                }
                catch (Exception ex)
                {
                }
                throw new GARRERIAException(exc);
            }
            finally
            {
                // Runs on success and failure alike, so one flag set covers only one save attempt.
                mIsGetTranNo = false;
            }
        }

        /// <summary>
        /// Single-transaction save of the billing lines alone, using the same offline/online
        /// transaction handling as UpdateDataWithPayemnt.
        /// </summary>
        public override void UpdateData()
        {
            DbTransaction transaction = null;

            try
            {
                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        conn.Open();
                        transaction = conn.BeginTransaction();
                    }
                    else
                        GARRERIAMain.DbMain.BeginTransactionOnline();

                    // In night-audit mode the lines are fixed before numbering and posting,
                    // leaving hourly-charge lines unfixed.
                    if (mUseIn == HtFolioBillingUseIn.Nightaudit)
                        SetFix(false);

                    SetTranNo(transaction);

                    CreateLedger(DataTable, transaction);
                    UpdateData(transaction);

                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        transaction.Commit();
                    else
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                }
            }
            catch (GARRERIAException exc)
            {
                try
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        transaction.Rollback();
                    else
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                }
                catch (Exception ex)
                {
                }
                throw;
            }
            catch (Exception exc)
            {
                try
                {
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        transaction.Rollback();
                    else
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                }
                catch (Exception ex)
                {
                }
                throw new GARRERIAException(exc);
            }
            finally
            {
                mIsGetTranNo = false;
            }
        }

        /// <summary>
        /// Overload for a caller-managed transaction. It posts the ledger from the given data set's
        /// billing table, then saves through the base class. It does not call SetTranNo.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            CreateLedger(ds.Tables[TableName], transaction);
            base.UpdateData(ds, transaction);
        }

        /// <summary>
        /// Highest LIST_ORDER among the folio's live lines, or 0 when it has none.
        /// </summary>
        public int GetListOrderByFrKey(object fr_key)
        {
            int ret = 0;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted && object.Equals(fr_key, row["FR_KEY"]))
                    ret = Math.Max(ret, (int)row["LIST_ORDER"]);
            }

            return ret;
        }

        #endregion

        #region Query methods...

        /// <summary>
        /// Synchronizes the folio's restaurant lines with HT_XNH sales: new sales become lines,
        /// known ones are refreshed, and lines whose sale has vanished are deleted. With nightaudit
        /// only sales dated on the audit date are read.
        /// </summary>
        public void QueryRestaurant(object pr_key, object pr_key_booking_detail, bool nightaudit)
        {
            string query = string.Empty;
            Hashtable keys = new Hashtable();

            if (nightaudit)
                query = "select PR_KEY,TRAN_DATE,CURRENCY_ID,EXCHANGE_RATE,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,UNIT_PRICE,UNIT_PRICE_ORIG,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from SALE_ALL_VIEW where TRAN_ID = 'HT_XNH' and PR_KEY_HT_FOLIO = " + GARRERIAMain.BuildParameterName("PR_KEY_HT_FOLIO") + " and TRAN_DATE = " + GARRERIAMain.BuildParameterName("TRAN_DATE");
            else
                query = "select PR_KEY,TRAN_DATE,CURRENCY_ID,EXCHANGE_RATE,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,UNIT_PRICE,UNIT_PRICE_ORIG,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from SALE_ALL_VIEW where TRAN_ID = 'HT_XNH' and PR_KEY_HT_FOLIO = " + GARRERIAMain.BuildParameterName("PR_KEY_HT_FOLIO");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (nightaudit)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, mNight_Audit_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, pr_key);
            }
            else
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, pr_key);

            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    bool isnew = true;
                    DataRow row = null;

                    // A sale already in the table is matched by PR_KEY_ITEM with a linear scan of
                    // all rows.
                    foreach (DataRow r in DataTable.Rows)
                    {
                        if (r.RowState != DataRowState.Deleted && r["PR_KEY_ITEM"].Equals(reader["PR_KEY"]))
                        {
                            isnew = false;
                            row = r;
                            break;
                        }
                    }

                    // Records every sale seen so the deletion pass can keep its line.
                    // Hashtable.Add throws if the reader returns the same PR_KEY twice.
                    keys.Add(reader["PR_KEY"], reader["PR_KEY"]);

                    if (isnew)
                    {
                        // A sale not in the table is added only if no saved line anywhere already
                        // bills it, so a sale loaded under another folio or filter is not billed
                        // twice.
                        if (!IsExists(reader["PR_KEY"]))
                        {
                            DataRow row_new = AddNew();
                            row_new["FR_KEY"] = pr_key;
                            row_new["FR_KEY_ORIG"] = pr_key;
                            row_new["PR_KEY_ITEM"] = reader["PR_KEY"];
                            row_new["SERVICE_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_RESTAURANT_ID");

                            DataRow r_service = DataSet.Tables["DM_SERVICE"].Rows.Find(row_new["SERVICE_ID"]);
                            if (r_service != null)
                            {
                                row_new["DESCRIPTION"] = r_service["SERVICE_NAME"];
                                row_new["IS_VAT"] = r_service["IS_VAT"];
                            }

                            row_new["TRAN_DATE"] = reader["TRAN_DATE"];
                            row_new["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                            row_new["CURRENCY_ID"] = reader["CURRENCY_ID"];
                            row_new["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                            row_new["ITEM_ID"] = reader["ITEM_ID"];
                            row_new["ITEM_NAME"] = reader["DESCRIPTION"];
                            row_new["UNIT_ID"] = reader["UNIT_ID"];
                            row_new["QUANTITY"] = reader["QUANTITY"];
                            row_new["UNIT_PRICE"] = reader["UNIT_PRICE"];
                            row_new["UNIT_PRICE_ORIG"] = reader["UNIT_PRICE_ORIG"];
                            row_new["AMOUNT"] = reader["AMOUNT"];
                            row_new["AMOUNT_ORIG"] = reader["AMOUNT_ORIG"];
                            row_new["VAT_TAX_ID"] = reader["VAT_TAX_ID"];
                            // The view reports the VAT rate on a 0–100 scale, while lines store it
                            // divided by 100. A rate of 10 is stored as 0.1.
                            row_new["VAT_TAX_RATE"] = (decimal)reader["VAT_TAX_RATE"] / 100;
                            row_new["VAT_TAX_AMOUNT"] = reader["VAT_TAX_AMOUNT"];
                            row_new["VAT_TAX_AMOUNT_ORIG"] = reader["VAT_TAX_AMOUNT_ORIG"];
                            row_new["DISCOUNT_RATE"] = reader["DISCOUNT_RATE"];
                            row_new["DISCOUNT_AMOUNT"] = reader["DISCOUNT_AMOUNT"];
                            row_new["DISCOUNT_AMOUNT_ORIG"] = reader["DISCOUNT_AMOUNT_ORIG"];
                            row_new["TOTAL_AMOUNT"] = reader["TOTAL_AMOUNT"];
                            row_new["TOTAL_AMOUNT_ORIG"] = reader["TOTAL_AMOUNT_ORIG"];
                            row_new["SPLIT_NO_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT");
                            row_new["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                            row_new.EndEdit();
                        }
                    }
                    else
                    {
                        row["TRAN_DATE"] = reader["TRAN_DATE"];
                        row["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                        row["CURRENCY_ID"] = reader["CURRENCY_ID"];
                        row["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                        row["ITEM_ID"] = reader["ITEM_ID"];
                        row["ITEM_NAME"] = reader["DESCRIPTION"];
                        row["UNIT_ID"] = reader["UNIT_ID"];
                        row["QUANTITY"] = reader["QUANTITY"];
                        row["UNIT_PRICE"] = reader["UNIT_PRICE"];
                        row["UNIT_PRICE_ORIG"] = reader["UNIT_PRICE_ORIG"];
                        row["AMOUNT"] = reader["AMOUNT"];
                        row["AMOUNT_ORIG"] = reader["AMOUNT_ORIG"];
                        row["VAT_TAX_ID"] = reader["VAT_TAX_ID"];
                        row["VAT_TAX_RATE"] = (decimal)reader["VAT_TAX_RATE"] / 100;
                        row["VAT_TAX_AMOUNT"] = reader["VAT_TAX_AMOUNT"];
                        row["VAT_TAX_AMOUNT_ORIG"] = reader["VAT_TAX_AMOUNT_ORIG"];
                        row["DISCOUNT_RATE"] = reader["DISCOUNT_RATE"];
                        row["DISCOUNT_AMOUNT"] = reader["DISCOUNT_AMOUNT"];
                        row["DISCOUNT_AMOUNT_ORIG"] = reader["DISCOUNT_AMOUNT_ORIG"];
                        row["TOTAL_AMOUNT"] = reader["TOTAL_AMOUNT"];
                        row["TOTAL_AMOUNT_ORIG"] = reader["TOTAL_AMOUNT_ORIG"];
                        row.EndEdit();
                    }
                }
            }

            // The "MainCNN" database object is only a carrier. When the hotel is linked to POS,
            // its connection string is replaced with one built from the POS server, database and
            // login app settings, so PosIsExists reads the POS database.
            Database dbpos = DatabaseFactory.CreateDatabase("MainCNN");
            if (GARRERIAMain.HtIsLinkToPos)
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                string connectionstring = "Database=" + config.AppSettings.Settings["POSDATABASENAME"].Value + ";Server=" + config.AppSettings.Settings["POSSERVERNAME"].Value + ";User ID=" + config.AppSettings.Settings["POSUSERID"].Value + ";Password=" + config.AppSettings.Settings["POSPASSWORD"].Value + ";";
                dbpos.SetConnectionString(connectionstring);
            }

            // A line is dropped only if it is a restaurant line of this folio with a sale key, the
            // key was not in this read, and the sale no longer exists in the sales tables (nor in
            // POS when linked).
            List<DataRow> deletedrows = new List<DataRow>();
            foreach (DataRow row in DataTable.Rows)
            {
                if (GARRERIAMain.HtIsLinkToPos)
                {
                    if (row.RowState != DataRowState.Deleted
                        && (Guid)row["FR_KEY"] == (Guid)pr_key
                        && (Guid)row["PR_KEY_ITEM"] != Guid.Empty
                        && (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_RESTAURANT_ID")
                        && !keys.ContainsKey(row["PR_KEY_ITEM"])
                        && !SaleManager.HtIsExists(GARRERIAMain, row["PR_KEY_ITEM"])
                        && !PosIsExists(dbpos, row["PR_KEY_ITEM"]))
                        deletedrows.Add(row);
                }
                else if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)pr_key
                    && (Guid)row["PR_KEY_ITEM"] != Guid.Empty
                    && (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_RESTAURANT_ID")
                    && !keys.ContainsKey(row["PR_KEY_ITEM"])
                    && !SaleManager.HtIsExists(GARRERIAMain, row["PR_KEY_ITEM"]))
                    deletedrows.Add(row);
            }

            // Deleting is deferred to a second loop because deleting an added row removes it from
            // Rows, which would break the enumeration above.
            foreach (DataRow row in deletedrows)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Minibar version of QueryRestaurant for HT_XSD sales and the SERVICE_MINIBAR_ID service.
        /// Its deletion pass checks only the sales tables, never POS.
        /// </summary>
        public void QueryMinibar(object pr_key, object pr_key_booking_detail, bool nightaudit)
        {
            string query = string.Empty;
            Hashtable keys = new Hashtable();

            if (nightaudit)
                query = "select PR_KEY,TRAN_DATE,CURRENCY_ID,EXCHANGE_RATE,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,UNIT_PRICE,UNIT_PRICE_ORIG,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from SALE_ALL_VIEW where TRAN_ID = 'HT_XSD' and PR_KEY_HT_FOLIO = " + GARRERIAMain.BuildParameterName("PR_KEY_HT_FOLIO") + " and TRAN_DATE = " + GARRERIAMain.BuildParameterName("TRAN_DATE");
            else
                query = "select PR_KEY,TRAN_DATE,CURRENCY_ID,EXCHANGE_RATE,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,UNIT_PRICE,UNIT_PRICE_ORIG,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from SALE_ALL_VIEW where TRAN_ID = 'HT_XSD' and PR_KEY_HT_FOLIO = " + GARRERIAMain.BuildParameterName("PR_KEY_HT_FOLIO");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (nightaudit)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, mNight_Audit_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, pr_key);
            }
            else
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, pr_key);

            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    bool isnew = true;
                    DataRow row = null;

                    foreach (DataRow r in DataTable.Rows)
                    {
                        if (r.RowState != DataRowState.Deleted && r["PR_KEY_ITEM"].Equals(reader["PR_KEY"]))
                        {
                            isnew = false;
                            row = r;
                            break;
                        }
                    }

                    keys.Add(reader["PR_KEY"], reader["PR_KEY"]);

                    if (isnew)
                    {
                        if (!IsExists(reader["PR_KEY"]))
                        {
                            DataRow row_new = AddNew();
                            row_new["FR_KEY"] = pr_key;
                            row_new["FR_KEY_ORIG"] = pr_key;
                            row_new["PR_KEY_ITEM"] = reader["PR_KEY"];
                            row_new["SERVICE_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_MINIBAR_ID");

                            DataRow r_service = DataSet.Tables["DM_SERVICE"].Rows.Find(row_new["SERVICE_ID"]);
                            if (r_service != null)
                            {
                                row_new["DESCRIPTION"] = r_service["SERVICE_NAME"];
                                row_new["IS_VAT"] = r_service["IS_VAT"];
                            }

                            row_new["TRAN_DATE"] = reader["TRAN_DATE"];
                            row_new["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                            row_new["CURRENCY_ID"] = reader["CURRENCY_ID"];
                            row_new["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                            row_new["ITEM_ID"] = reader["ITEM_ID"];
                            row_new["ITEM_NAME"] = reader["DESCRIPTION"];
                            row_new["UNIT_ID"] = reader["UNIT_ID"];
                            row_new["QUANTITY"] = reader["QUANTITY"];
                            row_new["UNIT_PRICE"] = reader["UNIT_PRICE"];
                            row_new["UNIT_PRICE_ORIG"] = reader["UNIT_PRICE_ORIG"];
                            row_new["AMOUNT"] = reader["AMOUNT"];
                            row_new["AMOUNT_ORIG"] = reader["AMOUNT_ORIG"];
                            row_new["VAT_TAX_ID"] = reader["VAT_TAX_ID"];
                            row_new["VAT_TAX_RATE"] = (decimal)reader["VAT_TAX_RATE"] / 100;
                            row_new["VAT_TAX_AMOUNT"] = reader["VAT_TAX_AMOUNT"];
                            row_new["VAT_TAX_AMOUNT_ORIG"] = reader["VAT_TAX_AMOUNT_ORIG"];
                            row_new["DISCOUNT_RATE"] = reader["DISCOUNT_RATE"];
                            row_new["DISCOUNT_AMOUNT"] = reader["DISCOUNT_AMOUNT"];
                            row_new["DISCOUNT_AMOUNT_ORIG"] = reader["DISCOUNT_AMOUNT_ORIG"];
                            row_new["TOTAL_AMOUNT"] = reader["TOTAL_AMOUNT"];
                            row_new["TOTAL_AMOUNT_ORIG"] = reader["TOTAL_AMOUNT_ORIG"];
                            row_new["SPLIT_NO_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT");
                            row_new["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                            row_new.EndEdit();
                        }
                    }
                    else
                    {
                        row["TRAN_DATE"] = reader["TRAN_DATE"];
                        row["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                        row["CURRENCY_ID"] = reader["CURRENCY_ID"];
                        row["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                        row["ITEM_ID"] = reader["ITEM_ID"];
                        row["ITEM_NAME"] = reader["DESCRIPTION"];
                        row["UNIT_ID"] = reader["UNIT_ID"];
                        row["QUANTITY"] = reader["QUANTITY"];
                        row["UNIT_PRICE"] = reader["UNIT_PRICE"];
                        row["UNIT_PRICE_ORIG"] = reader["UNIT_PRICE_ORIG"];
                        row["AMOUNT"] = reader["AMOUNT"];
                        row["AMOUNT_ORIG"] = reader["AMOUNT_ORIG"];
                        row["VAT_TAX_ID"] = reader["VAT_TAX_ID"];
                        row["VAT_TAX_RATE"] = (decimal)reader["VAT_TAX_RATE"] / 100;
                        row["VAT_TAX_AMOUNT"] = reader["VAT_TAX_AMOUNT"];
                        row["VAT_TAX_AMOUNT_ORIG"] = reader["VAT_TAX_AMOUNT_ORIG"];
                        row["DISCOUNT_RATE"] = reader["DISCOUNT_RATE"];
                        row["DISCOUNT_AMOUNT"] = reader["DISCOUNT_AMOUNT"];
                        row["DISCOUNT_AMOUNT_ORIG"] = reader["DISCOUNT_AMOUNT_ORIG"];
                        row["TOTAL_AMOUNT"] = reader["TOTAL_AMOUNT"];
                        row["TOTAL_AMOUNT_ORIG"] = reader["TOTAL_AMOUNT_ORIG"];
                        row.EndEdit();
                    }
                }
            }

            // A minibar line is removed only when its sale was absent from this read and no longer
            // exists according to SaleManager.HtIsExists.
            List<DataRow> deletedrows = new List<DataRow>();
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)pr_key
                    && (Guid)row["PR_KEY_ITEM"] != Guid.Empty
                    && (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_MINIBAR_ID")
                    && !keys.ContainsKey(row["PR_KEY_ITEM"])
                    && !SaleManager.HtIsExists(GARRERIAMain, row["PR_KEY_ITEM"]))
                    deletedrows.Add(row);
            }

            foreach (DataRow row in deletedrows)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Laundry version: reads HT_LAUNDARY_VIEW rows linked to the folio through PR_KEY_LINK and
        /// bills them under SERVICE_LAUNDARY_ID.
        /// </summary>
        public void QueryLaundary(object pr_key, object pr_key_booking_detail, bool nightaudit)
        {
            string query = string.Empty;
            Hashtable keys = new Hashtable();

            if (nightaudit)
                query = "select PR_KEY,TRAN_DATE,CURRENCY_ID,EXCHANGE_RATE,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,UNIT_PRICE,UNIT_PRICE_ORIG,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from HT_LAUNDARY_VIEW where PR_KEY_LINK = " + GARRERIAMain.BuildParameterName("PR_KEY_LINK") + " and TRAN_DATE = " + GARRERIAMain.BuildParameterName("TRAN_DATE");
            else
                query = "select PR_KEY,TRAN_DATE,CURRENCY_ID,EXCHANGE_RATE,ITEM_ID,DESCRIPTION,UNIT_ID,QUANTITY,UNIT_PRICE,UNIT_PRICE_ORIG,AMOUNT,AMOUNT_ORIG,VAT_TAX_ID,VAT_TAX_RATE,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,DISCOUNT_RATE,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,TOTAL_AMOUNT,TOTAL_AMOUNT_ORIG from HT_LAUNDARY_VIEW where PR_KEY_LINK = " + GARRERIAMain.BuildParameterName("PR_KEY_LINK");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (nightaudit)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, mNight_Audit_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_LINK", DbType.Guid, pr_key);
            }
            else
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_LINK", DbType.Guid, pr_key);

            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    bool isnew = true;
                    DataRow row = null;

                    foreach (DataRow r in DataTable.Rows)
                    {
                        if (r.RowState != DataRowState.Deleted && r["PR_KEY_ITEM"].Equals(reader["PR_KEY"]))
                        {
                            isnew = false;
                            row = r;
                            break;
                        }
                    }

                    keys.Add(reader["PR_KEY"], reader["PR_KEY"]);

                    if (isnew)
                    {
                        if (!IsExists(reader["PR_KEY"]))
                        {
                            DataRow row_new = AddNew();
                            row_new["FR_KEY"] = pr_key;
                            row_new["FR_KEY_ORIG"] = pr_key;
                            row_new["PR_KEY_ITEM"] = reader["PR_KEY"];
                            row_new["SERVICE_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_LAUNDARY_ID");

                            DataRow r_service = DataSet.Tables["DM_SERVICE"].Rows.Find(row_new["SERVICE_ID"]);
                            if (r_service != null)
                            {
                                row_new["DESCRIPTION"] = r_service["SERVICE_NAME"];
                                row_new["IS_VAT"] = r_service["IS_VAT"];
                            }

                            row_new["TRAN_DATE"] = reader["TRAN_DATE"];
                            row_new["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                            row_new["CURRENCY_ID"] = reader["CURRENCY_ID"];
                            row_new["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                            row_new["ITEM_ID"] = reader["ITEM_ID"];
                            row_new["ITEM_NAME"] = reader["DESCRIPTION"];
                            row_new["UNIT_ID"] = reader["UNIT_ID"];
                            row_new["QUANTITY"] = reader["QUANTITY"];
                            row_new["UNIT_PRICE"] = reader["UNIT_PRICE"];
                            row_new["UNIT_PRICE_ORIG"] = reader["UNIT_PRICE_ORIG"];
                            row_new["AMOUNT"] = reader["AMOUNT"];
                            row_new["AMOUNT_ORIG"] = reader["AMOUNT_ORIG"];
                            row_new["VAT_TAX_ID"] = reader["VAT_TAX_ID"];
                            row_new["VAT_TAX_RATE"] = (decimal)reader["VAT_TAX_RATE"] / 100;
                            row_new["VAT_TAX_AMOUNT"] = reader["VAT_TAX_AMOUNT"];
                            row_new["VAT_TAX_AMOUNT_ORIG"] = reader["VAT_TAX_AMOUNT_ORIG"];
                            row_new["DISCOUNT_RATE"] = reader["DISCOUNT_RATE"];
                            row_new["DISCOUNT_AMOUNT"] = reader["DISCOUNT_AMOUNT"];
                            row_new["DISCOUNT_AMOUNT_ORIG"] = reader["DISCOUNT_AMOUNT_ORIG"];
                            row_new["TOTAL_AMOUNT"] = reader["TOTAL_AMOUNT"];
                            row_new["TOTAL_AMOUNT_ORIG"] = reader["TOTAL_AMOUNT_ORIG"];
                            row_new["SPLIT_NO_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT");
                            row_new["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                            row_new.EndEdit();
                        }
                    }
                    else
                    {
                        row["TRAN_DATE"] = reader["TRAN_DATE"];
                        row["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                        row["CURRENCY_ID"] = reader["CURRENCY_ID"];
                        row["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                        row["ITEM_ID"] = reader["ITEM_ID"];
                        row["ITEM_NAME"] = reader["DESCRIPTION"];
                        row["UNIT_ID"] = reader["UNIT_ID"];
                        row["QUANTITY"] = reader["QUANTITY"];
                        row["UNIT_PRICE"] = reader["UNIT_PRICE"];
                        row["UNIT_PRICE_ORIG"] = reader["UNIT_PRICE_ORIG"];
                        row["AMOUNT"] = reader["AMOUNT"];
                        row["AMOUNT_ORIG"] = reader["AMOUNT_ORIG"];
                        row["VAT_TAX_ID"] = reader["VAT_TAX_ID"];
                        row["VAT_TAX_RATE"] = (decimal)reader["VAT_TAX_RATE"] / 100;
                        row["VAT_TAX_AMOUNT"] = reader["VAT_TAX_AMOUNT"];
                        row["VAT_TAX_AMOUNT_ORIG"] = reader["VAT_TAX_AMOUNT_ORIG"];
                        row["DISCOUNT_RATE"] = reader["DISCOUNT_RATE"];
                        row["DISCOUNT_AMOUNT"] = reader["DISCOUNT_AMOUNT"];
                        row["DISCOUNT_AMOUNT_ORIG"] = reader["DISCOUNT_AMOUNT_ORIG"];
                        row["TOTAL_AMOUNT"] = reader["TOTAL_AMOUNT"];
                        row["TOTAL_AMOUNT_ORIG"] = reader["TOTAL_AMOUNT_ORIG"];
                        row.EndEdit();
                    }
                }
            }

            List<DataRow> deletedrows = new List<DataRow>();
            foreach (DataRow row in DataTable.Rows)
            {
                // Existence is checked with Ht_Laundary_Manager instead of the sales tables before
                // a laundry line is dropped.
                if (row.RowState != DataRowState.Deleted
                    && (Guid)row["FR_KEY"] == (Guid)pr_key
                    && (Guid)row["PR_KEY_ITEM"] != Guid.Empty
                    && (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_LAUNDARY_ID")
                    && !keys.ContainsKey(row["PR_KEY_ITEM"])
                    && !Ht_Laundary_Manager.IsExists(GARRERIAMain, row["PR_KEY_ITEM"]))
                    deletedrows.Add(row);
            }

            foreach (DataRow row in deletedrows)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Bills phone calls of the room extension that no billing line references yet. The NOT IN
        /// subquery does the duplicate check, so each row returned always becomes a new line and
        /// existing lines are never updated or removed.
        /// </summary>
        public void QueryCdr(object pr_key, object pr_key_booking_detail, object extension, bool nightaudit)
        {
            string query = string.Empty;

            if (nightaudit)
                query = "select PR_KEY,CALL_DATE,AMOUNT,CURRENCY_ID,EXCHANGE_RATE from HT_CDR where PHONE_EXTENSION = " + GARRERIAMain.BuildParameterName("PHONE_EXTENSION") + " and CALL_DATE = " + GARRERIAMain.BuildParameterName("CALL_DATE") + " and PR_KEY not in ( select PR_KEY_ITEM from HT_FOLIO_BILLING)";
            else
                query = "select PR_KEY,CALL_DATE,AMOUNT,CURRENCY_ID,EXCHANGE_RATE from HT_CDR where PHONE_EXTENSION = " + GARRERIAMain.BuildParameterName("PHONE_EXTENSION") + " and PR_KEY not in ( select PR_KEY_ITEM from HT_FOLIO_BILLING)";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (nightaudit)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "CALL_DATE", DbType.Date, mNight_Audit_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PHONE_EXTENSION", DbType.String, extension);
            }
            else
                GARRERIAMain.DbMain.AddInParameter(cmd, "PHONE_EXTENSION", DbType.String, extension);

            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    // AddNew throws when no POS shift is open, and then the remaining calls are
                    // not read.
                    DataRow row = AddNew();
                    row["FR_KEY"] = pr_key;
                    row["FR_KEY_ORIG"] = pr_key;
                    row["PR_KEY_ITEM"] = reader["PR_KEY"];
                    row["SERVICE_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_PHONE_ID");

                    DataRow r = DataSet.Tables["DM_SERVICE"].Rows.Find(row["SERVICE_ID"]);
                    if (r != null)
                    {
                        row["DESCRIPTION"] = r["SERVICE_NAME"];
                        row["IS_VAT"] = r["IS_VAT"];
                    }

                    row["TRAN_DATE"] = reader["CALL_DATE"];
                    row["NIGHT_AUDIT_DATE"] = reader["CALL_DATE"];
                    row["CURRENCY_ID"] = reader["CURRENCY_ID"];
                    row["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                    row["ITEM_ID"] = row["SERVICE_ID"];
                    row["ITEM_NAME"] = row["DESCRIPTION"];
                    row["QUANTITY"] = 1;
                    row["UNIT_PRICE"] = reader["AMOUNT"];
                    row["UNIT_PRICE_ORIG"] = reader["AMOUNT"];
                    row["AMOUNT"] = reader["AMOUNT"];
                    row["AMOUNT_ORIG"] = reader["AMOUNT"];
                    row["VAT_TAX_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_PHONE_ID_VAT_TAX_ID");

                    // The phone VAT id comes from a system variable. Its rate is looked up in
                    // DM_VAT_TAX and scaled from 0–100 to a fraction; if the id is not there,
                    // VAT_TAX_RATE is left as is.
                    r = DataSet.Tables["DM_VAT_TAX"].Rows.Find(row["VAT_TAX_ID"]);
                    if (r != null)
                        row["VAT_TAX_RATE"] = (decimal)r["VAT_TAX_RATE"] / 100;

                    row["SPLIT_NO_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT");
                    row["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                    // The ORIG-side formulas run first and the currency conversion second, so the
                    // main-currency amounts come from the freshly computed ORIG values.
                    ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                    ColumnValueChanged(row);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Pulls restaurant sales from the POS database, one line per POS sale. It only runs when
        /// the hotel is linked to POS, and any failure, including an unreachable server, is
        /// swallowed, leaving the lines as they were.
        /// </summary>
        public void QueryPos(object pr_key, object pr_key_booking_detail, bool nightaudit)
        {
            if (GARRERIAMain.HtIsLinkToPos)
            {
                Database dbpos = DatabaseFactory.CreateDatabase("MainCNN");
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                string connectionstring = "Database=" + config.AppSettings.Settings["POSDATABASENAME"].Value + ";Server=" + config.AppSettings.Settings["POSSERVERNAME"].Value + ";User ID=" + config.AppSettings.Settings["POSUSERID"].Value + ";Password=" + config.AppSettings.Settings["POSPASSWORD"].Value + ";";
                dbpos.SetConnectionString(connectionstring);

                try
                {
                    // Opening and closing a connection first probes the POS server, so an
                    // unreachable server ends the method through the catch before any line
                    // changes.
                    DbConnection conn = dbpos.CreateConnection();
                    conn.Open();
                    conn.Close();

                    string query = string.Empty;
                    Hashtable keys = new Hashtable();

                    // Groups POS sale lines per sale (PR_KEY_1) and VAT rate. AMOUNT is the sum of
                    // price times quantity, and discount, VAT and service charge are summed
                    // alongside.
                    if (nightaudit)
                        query = "select PR_KEY_1,TRAN_DATE,TRAN_NO,VAT,sum(PRICE_SALE*QUANTITY) as AMOUNT,sum(AMOUNT_DISCOUNT_EXTRA + AMOUNT_DISCOUNT_DETAIL) as AMOUNT_DISCOUNT,sum(AMOUNT_VAT) as AMOUNT_VAT,sum(AMOUNT_SERVICE_CHARGE) as AMOUNT_SERVICE from SALE_VIEW where PR_KEY_HT_FOLIO = @PR_KEY_HT_FOLIO and TRAN_DATE = @TRAN_DATE group by PR_KEY_1,TRAN_DATE,TRAN_NO,VAT";
                    else
                        query = "select PR_KEY_1,TRAN_DATE,TRAN_NO,VAT,sum(PRICE_SALE*QUANTITY) as AMOUNT,sum(AMOUNT_DISCOUNT_EXTRA + AMOUNT_DISCOUNT_DETAIL) as AMOUNT_DISCOUNT,sum(AMOUNT_VAT) as AMOUNT_VAT,sum(AMOUNT_SERVICE_CHARGE) as AMOUNT_SERVICE from SALE_VIEW where PR_KEY_HT_FOLIO = @PR_KEY_HT_FOLIO group by PR_KEY_1,TRAN_DATE,TRAN_NO,VAT";

                    DbCommand cmd = dbpos.GetSqlStringCommand(query);
                    if (nightaudit)
                    {
                        dbpos.AddInParameter(cmd, "TRAN_DATE", DbType.Date, mNight_Audit_Date);
                        dbpos.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, pr_key);
                    }
                    else
                        dbpos.AddInParameter(cmd, "PR_KEY_HT_FOLIO", DbType.Guid, pr_key);

                    using (IDataReader reader = dbpos.ExecuteReader(cmd))
                    {
                        while (reader.Read())
                        {
                            bool isnew = true;
                            DataRow row = null;
                            // POS keys are integers; Functions.Int2Guid turns them into the Guid
                            // kept in PR_KEY_ITEM, and PosIsExists turns them back with Guid2Int.
                            Guid pr_key_item = Functions.Int2Guid(Convert.ToInt32(reader["PR_KEY_1"]));

                            foreach (DataRow r in DataTable.Rows)
                            {
                                if (r.RowState != DataRowState.Deleted && r["PR_KEY_ITEM"].Equals(pr_key_item))
                                {
                                    isnew = false;
                                    row = r;
                                    break;
                                }
                            }

                            keys.Add(pr_key_item, pr_key_item);

                            if (isnew)
                            {
                                if (!IsExists(pr_key_item))
                                {
                                    DataRow row_new = AddNew();
                                    row_new["FR_KEY"] = pr_key;
                                    row_new["FR_KEY_ORIG"] = pr_key;
                                    row_new["PR_KEY_ITEM"] = pr_key_item;
                                    row_new["SERVICE_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SERVICE_RESTAURANT_ID");

                                    DataRow r_service = DataSet.Tables["DM_SERVICE"].Rows.Find(row_new["SERVICE_ID"]);
                                    if (r_service != null)
                                    {
                                        row_new["DESCRIPTION"] = r_service["SERVICE_NAME"];
                                        row_new["IS_VAT"] = r_service["IS_VAT"];
                                    }

                                    row_new["TRAN_DATE"] = reader["TRAN_DATE"];
                                    row_new["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                                    row_new["REFERENCE_NO"] = reader["TRAN_NO"];
                                    row_new["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                                    row_new["EXCHANGE_RATE"] = 1;
                                    row_new["ITEM_ID"] = row_new["SERVICE_ID"];
                                    row_new["ITEM_NAME"] = row_new["DESCRIPTION"];
                                    row_new["QUANTITY"] = 1;
                                    row_new["UNIT_PRICE"] = reader["AMOUNT"];
                                    row_new["UNIT_PRICE_ORIG"] = reader["AMOUNT"];
                                    row_new["AMOUNT"] = reader["AMOUNT"];
                                    row_new["AMOUNT_ORIG"] = reader["AMOUNT"];
                                    // POS VAT is compared on a 0–100 scale against DM_VAT_TAX: a
                                    // POS VAT of 0.1 looks for a rate of 10. The unscaled value is
                                    // stored as the line's rate.
                                    row_new["VAT_TAX_ID"] = GetTaxID((decimal)reader["VAT"] * 100);
                                    row_new["VAT_TAX_RATE"] = reader["VAT"];
                                    row_new["VAT_TAX_AMOUNT"] = reader["AMOUNT_VAT"];
                                    row_new["VAT_TAX_AMOUNT_ORIG"] = reader["AMOUNT_VAT"];
                                    row_new["DISCOUNT_AMOUNT"] = reader["AMOUNT_DISCOUNT"];
                                    row_new["DISCOUNT_AMOUNT_ORIG"] = reader["AMOUNT_DISCOUNT"];
                                    row_new["SERVICE_AMOUNT"] = reader["AMOUNT_SERVICE"];
                                    row_new["SERVICE_AMOUNT_ORIG"] = reader["AMOUNT_SERVICE"];
                                    row_new["SPLIT_NO_ID"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT");
                                    row_new["SPLIT_NO_NAME"] = GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                                    // Formulas run starting from DISCOUNT_AMOUNT_ORIG, because
                                    // discount, VAT and service amounts came from POS, and then
                                    // ORIG values are converted to the main currency.
                                    ColumnValueChanged(row_new, "DISCOUNT_AMOUNT_ORIG");
                                    ColumnValueChanged(row_new);
                                    row_new.EndEdit();
                                }
                            }
                            else
                            {
                                row["TRAN_DATE"] = reader["TRAN_DATE"];
                                row["REFERENCE_NO"] = reader["TRAN_NO"];
                                row["NIGHT_AUDIT_DATE"] = reader["TRAN_DATE"];
                                row["UNIT_PRICE"] = reader["AMOUNT"];
                                row["UNIT_PRICE_ORIG"] = reader["AMOUNT"];
                                row["AMOUNT"] = reader["AMOUNT"];
                                row["AMOUNT_ORIG"] = reader["AMOUNT"];
                                row["VAT_TAX_ID"] = GetTaxID((decimal)reader["VAT"] * 100);
                                row["VAT_TAX_RATE"] = reader["VAT"];
                                row["VAT_TAX_AMOUNT"] = reader["AMOUNT_VAT"];
                                row["VAT_TAX_AMOUNT_ORIG"] = reader["AMOUNT_VAT"];
                                row["DISCOUNT_AMOUNT"] = reader["AMOUNT_DISCOUNT"];
                                row["DISCOUNT_AMOUNT_ORIG"] = reader["AMOUNT_DISCOUNT"];
                                row["SERVICE_AMOUNT"] = reader["AMOUNT_SERVICE"];
                                row["SERVICE_AMOUNT_ORIG"] = reader["AMOUNT_SERVICE"];
                                ColumnValueChanged(row, "DISCOUNT_AMOUNT_ORIG");
                                ColumnValueChanged(row);
                                row.EndEdit();
                            }
                        }
                    }

                    // Restaurant lines of this folio whose POS sale was missing from this read are
                    // dropped only if the sale is also gone from POS itself.
                    List<DataRow> deletedrows = new List<DataRow>();
                    foreach (DataRow row in DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted
                            && (Guid)row["FR_KEY"] == (Guid)pr_key
                            && (Guid)row["PR_KEY_ITEM"] != Guid.Empty
                            && (string)row["SERVICE_ID"] == (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_RESTAURANT_ID")
                            && !keys.ContainsKey(row["PR_KEY_ITEM"])
                            && !PosIsExists(dbpos, row["PR_KEY_ITEM"]))
                            deletedrows.Add(row);
                    }

                    foreach (DataRow row in deletedrows)
                    {
                        row.Delete();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Looks the sale up in the POS SALE table by its integer key, recovered from the Guid with
        /// Functions.Guid2Int.
        /// </summary>
        private bool PosIsExists(Database dbpos, object pr_key_item)
        {
            string query = "select PR_KEY from SALE where PR_KEY = @PR_KEY";
            DbCommand cmd = dbpos.GetSqlStringCommand(query);
            dbpos.AddInParameter(cmd, "PR_KEY", DbType.Decimal, Functions.Guid2Int((Guid)pr_key_item));

            object retv = dbpos.ExecuteScalar(cmd);

            if (retv != null && retv != DBNull.Value)
                return true;
            else
                return false;
        }

        #endregion

        #region Properties...

        /// <summary>
        /// Split used by SetTranNo and CreateLedger; set it before saving to number and post a
        /// split other than the default.
        /// </summary>
        public short Split_No_Id
        {
            get { return mSplit_No_Id; }
            set { mSplit_No_Id = value; }
        }

        /// <summary>
        /// Write-only; the value becomes the COMMENTS of the invoice that CreateLedger creates.
        /// </summary>
        public string Comments
        {
            set { mComments = value; }
        }

        /// <summary>
        /// Must be set to true before each save that should assign transaction numbers, because
        /// both update methods clear it afterwards.
        /// </summary>
        public bool IsGetTranNo
        {
            get { return mIsGetTranNo; }
            set { mIsGetTranNo = value; }
        }

        /// <summary>
        /// Set before LoadData in night-audit mode and before calling Query methods with nightaudit
        /// true.
        /// </summary>
        public DateTime Night_Audit_Date
        {
            get { return mNight_Audit_Date; }
            set { mNight_Audit_Date = value; }
        }

        /// <summary>
        /// Changing it after construction only affects later LoadData and CreateLedger calls.
        /// </summary>
        public object Pr_Key_Booking
        {
            get { return mPr_Key_Booking; }
            set { mPr_Key_Booking = value; }
        }

        #endregion

        #region Led methods...

        /// <summary>
        /// Checks saved lines only: true if any line in the database, on any folio, already
        /// references the item.
        /// </summary>
        private bool IsExists(object pr_key_item)
        {
            string query = "select PR_KEY from HT_FOLIO_BILLING where PR_KEY_ITEM = " + GARRERIAMain.BuildParameterName("PR_KEY_ITEM");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_ITEM", DbType.Guid, pr_key_item);

            object retv = GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (retv != null && retv != DBNull.Value)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the first DM_VAT_TAX id whose rate equals vat exactly, otherwise the fixed
        /// fallback id. The comparison is exact, so a POS rate that does not equal a listed rate
        /// falls back.
        /// </summary>
        private string GetTaxID(decimal vat)
        {
            foreach (DataRow row in DataSet.Tables["DM_VAT_TAX"].Rows)
            {
                if (Convert.ToDecimal(row["VAT_TAX_RATE"]) == vat)
                    return row["VAT_TAX_ID"].ToString();
            }

            return "00";
        }

        /// <summary>
        /// Posts paid, unposted lines of the current split to one posted AR invoice. Lines are
        /// summed per service and VAT rate, each summed bucket becomes one invoice detail, and each
        /// posted line is marked IS_POSTED = 1 so it is not posted twice.
        /// </summary>
        private void CreateLedger(DataTable htfoliobilling, DbTransaction tran)
        {
            if (htfoliobilling != null)
            {
                //Tạo ra DataTable tạm thôi - Không đưa vào quản lý
                DataTable dt = new DataTable("BILLINGBUFFER");
                // Working table only, never added to the data set. Its two-part key groups lines
                // by service and VAT rate.
                dt.Columns.Add("SERVICE_ID", Type.GetType("System.String"));
                dt.Columns.Add("DESCRIPTION", Type.GetType("System.String"));
                dt.Columns.Add("VAT_TAX_ID", Type.GetType("System.String"));
                dt.Columns.Add("VAT_TAX_RATE", Type.GetType("System.Decimal"));
                dt.Columns.Add("VAT_TAX_AMOUNT", Type.GetType("System.Decimal"));
                dt.Columns.Add("AMOUNT", Type.GetType("System.Decimal"));
                dt.Columns.Add("SERVICE_AMOUNT", Type.GetType("System.Decimal"));
                dt.Columns.Add("DISCOUNT_AMOUNT", Type.GetType("System.Decimal"));
                dt.Columns.Add("PAYMENT_DATE", Type.GetType("System.DateTime"));
                dt.Columns.Add("PR_DETAIL_ID", Type.GetType("System.String"));
                dt.PrimaryKey = new DataColumn[] { dt.Columns["SERVICE_ID"], dt.Columns["VAT_TAX_RATE"] };

                string g_pr_detail_id = string.Empty;
                foreach (DataRow row in htfoliobilling.Rows)
                {
                    // A line is posted only if it is in the current split, paid, not yet posted,
                    // and its service is flagged IS_POSTED in DM_SERVICE.
                    if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] == mSplit_No_Id && (short)row["IS_PAYMENT"] == 1 && (short)row["IS_POSTED"] == 0)
                    {
                        DataRow r_service = DataSet.Tables["DM_SERVICE"].Rows.Find(row["SERVICE_ID"]);

                        if (r_service != null && (short)r_service["IS_POSTED"] == 1)
                        {
                            // The customer is looked up once per call: from the booking when a
                            // booking key is set, otherwise from the folio of the first qualifying
                            // line. If no value is found, the lookup is retried on the next line.
                            if (g_pr_detail_id.Trim() == string.Empty)
                            {
                                string query = string.Empty;
                                DbCommand cmd = null;
                                if (mPr_Key_Booking != null)
                                {
                                    query = "select PR_DETAIL_ID from HT_BOOKING where PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
                                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, mPr_Key_Booking);

                                    object retv1 = GARRERIAMain.DbMain.ExecuteScalar(cmd, tran);

                                    if (retv1 != null && retv1 != DBNull.Value)
                                        g_pr_detail_id = (string)retv1;
                                }
                                else
                                {
                                    query = "select PR_DETAIL_ID from HT_FOLIO where PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY");
                                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, row["FR_KEY"]);

                                    object retv2 = GARRERIAMain.DbMain.ExecuteScalar(cmd, tran);

                                    if (retv2 != null && retv2 != DBNull.Value)
                                        g_pr_detail_id = (string)retv2;
                                }
                            }

                            // Finds the bucket for this line's service and VAT rate. Its absence
                            // means the line opens a new bucket; otherwise it is added to the
                            // existing one.
                            DataRow r = dt.Rows.Find(new object[] { row["SERVICE_ID"], row["VAT_TAX_RATE"] });

                            // Tổng hợp chi tiết theo tài khoản - thuế phát sinh doanh thu
                            if (r == null)
                            {
                                DataRow drow = dt.NewRow();

                                drow["SERVICE_ID"] = row["SERVICE_ID"];
                                drow["DESCRIPTION"] = row["DESCRIPTION"];
                                drow["VAT_TAX_ID"] = row["VAT_TAX_ID"];
                                drow["VAT_TAX_RATE"] = row["VAT_TAX_RATE"];
                                drow["PAYMENT_DATE"] = DateTime.Today;

                                // For VAT-flagged lines billed to a customer that is not
                                // VAT-exempt, VAT is taken back out of the VAT-inclusive
                                // TOTAL_AMOUNT. In every other case the amounts are copied as they
                                // are, with VAT set to zero for exempt customers.
                                if ((short)row["IS_VAT"] == 1)
                                {
                                    DataRow r_pr_detail = DataSet.Tables["DM_PR_DETAIL"].Rows.Find(g_pr_detail_id);
                                    if (r_pr_detail != null && (short)r_pr_detail["IS_NONE_VAT"] == 0)
                                    {
                                        drow["DISCOUNT_AMOUNT"] = row["DISCOUNT_AMOUNT"];
                                        drow["SERVICE_AMOUNT"] = row["SERVICE_AMOUNT"];

                                        // Worked example: TOTAL_AMOUNT 1100 with a stored rate of
                                        // 10 gives 1100 / 1.1 = 1000 after rounding, so VAT is 100
                                        // and AMOUNT becomes the line's AMOUNT minus 100.
                                        drow["VAT_TAX_AMOUNT"] = (decimal)row["TOTAL_AMOUNT"] - Functions.Round((decimal)row["TOTAL_AMOUNT"] / (1 + (decimal)row["VAT_TAX_RATE"] / 100), GARRERIAMain.TPSTVND);
                                        drow["AMOUNT"] = (decimal)row["AMOUNT"] - (decimal)drow["VAT_TAX_AMOUNT"];
                                    }
                                    else
                                    {
                                        drow["DISCOUNT_AMOUNT"] = row["DISCOUNT_AMOUNT"];
                                        drow["AMOUNT"] = row["AMOUNT"];
                                        drow["SERVICE_AMOUNT"] = row["SERVICE_AMOUNT"];
                                        drow["VAT_TAX_AMOUNT"] = 0;
                                    }

                                }
                                else
                                {
                                    // Lines not flagged for VAT keep their own VAT_TAX_AMOUNT
                                    // unchanged.
                                    drow["DISCOUNT_AMOUNT"] = row["DISCOUNT_AMOUNT"];
                                    drow["AMOUNT"] = row["AMOUNT"];
                                    drow["VAT_TAX_AMOUNT"] = row["VAT_TAX_AMOUNT"];
                                    drow["SERVICE_AMOUNT"] = row["SERVICE_AMOUNT"];
                                }

                                drow["PR_DETAIL_ID"] = g_pr_detail_id;
                                drow.EndEdit();

                                dt.Rows.Add(drow);
                            }
                            else
                            {
                                // Adds the line into the existing bucket. The exemption is checked
                                // against the customer id stored in the bucket, not the one
                                // fetched for this line.
                                if ((short)row["IS_VAT"] == 1)
                                {
                                    DataRow r_pr_detail = DataSet.Tables["DM_PR_DETAIL"].Rows.Find(r["PR_DETAIL_ID"]);
                                    if (r_pr_detail != null && (short)r_pr_detail["IS_NONE_VAT"] == 0)
                                    {
                                        r["DISCOUNT_AMOUNT"] = (decimal)r["DISCOUNT_AMOUNT"] + (decimal)row["DISCOUNT_AMOUNT"];
                                        r["SERVICE_AMOUNT"] = (decimal)r["SERVICE_AMOUNT"] + (decimal)row["SERVICE_AMOUNT"];

                                        r["VAT_TAX_AMOUNT"] = (decimal)r["VAT_TAX_AMOUNT"] + (decimal)row["TOTAL_AMOUNT"] - Functions.Round((decimal)row["TOTAL_AMOUNT"] / (1 + (decimal)row["VAT_TAX_RATE"] / 100), GARRERIAMain.TPSTVND);
                                        r["AMOUNT"] = (decimal)r["AMOUNT"] + (decimal)row["AMOUNT"] - (decimal)r["VAT_TAX_AMOUNT"];
                                    }
                                    else
                                    {
                                        r["DISCOUNT_AMOUNT"] = (decimal)r["DISCOUNT_AMOUNT"] + (decimal)row["DISCOUNT_AMOUNT"];
                                        r["SERVICE_AMOUNT"] = (decimal)r["SERVICE_AMOUNT"] + (decimal)row["SERVICE_AMOUNT"];
                                        r["AMOUNT"] = (decimal)r["AMOUNT"] + (decimal)row["AMOUNT"];
                                        r["VAT_TAX_AMOUNT"] = 0;
                                    }
                                }
                                else
                                {
                                    r["DISCOUNT_AMOUNT"] = (decimal)r["DISCOUNT_AMOUNT"] + (decimal)row["DISCOUNT_AMOUNT"];
                                    r["AMOUNT"] = (decimal)r["AMOUNT"] + (decimal)row["AMOUNT"];
                                    r["SERVICE_AMOUNT"] = (decimal)r["SERVICE_AMOUNT"] + (decimal)row["SERVICE_AMOUNT"];
                                    r["VAT_TAX_AMOUNT"] = (decimal)r["VAT_TAX_AMOUNT"] + (decimal)row["VAT_TAX_AMOUNT"];
                                }
                                r.EndEdit();
                            }

                            // The mark is made on the in-memory line; it reaches the database only
                            // through the billing save that follows in the same transaction.
                            row["IS_POSTED"] = 1;

                            row.EndEdit();
                        }
                    }
                }

                if (dt.Rows.Count > 0)
                {
                    SaleManager smanager = new SaleManager(GARRERIAMain, TranIDType.ARINVOICE);
                    // The customer record is read from the first bucket. Without it no invoice is
                    // built, even though the lines above were already marked as posted.
                    DataRow r_pr_detail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", dt.Rows[0]["PR_DETAIL_ID"].ToString());

                    if (r_pr_detail != null)
                    {
                        smanager.RestoreData();
                        smanager.AddNewData();
                        // The invoice is created already in POSTED status, dated with the payment
                        // date of the first bucket, which is the day CreateLedger ran.
                        smanager.sale.SetValue("STATUS", "POSTED");

                        smanager.sale_detail.Restore();


                        smanager.sale.SetValue("TRAN_DATE", dt.Rows[0]["PAYMENT_DATE"]);
                        // Takes the number SetTranNo gave the split; with no numbered line the
                        // invoice number is empty.
                        smanager.sale.SetValue("TRAN_NO", GetTranNo(mSplit_No_Id));
                        smanager.sale.SetValue("CURRENCY_ID", GARRERIAMain.MainCurrency);
                        smanager.sale.SetValue("PR_DETAIL_ID", dt.Rows[0]["PR_DETAIL_ID"]);
                        smanager.sale.SetValue("PR_DETAIL_NAME", r_pr_detail["PR_DETAIL_NAME"]);
                        smanager.sale.SetValue("ADDRESS", r_pr_detail["ADDRESS"]);
                        smanager.sale.SetValue("TAX_FILE_NUMBER", r_pr_detail["TAX_FILE_NUMBER"]);
                        smanager.sale.SetValue("CONTACT_PERSON", r_pr_detail["CONTACT_PERSON"]);
                        smanager.sale.SetValue("COMMENTS", mComments);

                        // Each bucket whose service is still flagged for posting becomes one
                        // invoice detail, with no item id and with the service's income account.
                        foreach (DataRow row in dt.Rows)
                        {
                            DataRow r = DataSet.Tables["DM_SERVICE"].Rows.Find(row["SERVICE_ID"]);
                            if (r != null && (short)r["IS_POSTED"] == 1)
                            {
                                DataRow row_new = smanager.AddNewDetail(1);

                                smanager.sale_detail.SetValue(row_new, "ITEM_ID", string.Empty);
                                smanager.sale_detail.SetValue(row_new, "DESCRIPTION", row["DESCRIPTION"]);
                                smanager.sale_detail.SetValue(row_new, "AMOUNT", row["AMOUNT"]);
                                smanager.sale_detail.SetValue(row_new, "DISCOUNT_AMOUNT", row["DISCOUNT_AMOUNT"]);
                                smanager.sale_detail.SetValue(row_new, "VAT_TAX_ID", row["VAT_TAX_ID"]);
                                smanager.sale_detail.SetValue(row_new, "VAT_TAX_RATE", row["VAT_TAX_RATE"]);
                                smanager.sale_detail.SetValue(row_new, "VAT_TAX_AMOUNT", row["VAT_TAX_AMOUNT"]);
                                smanager.sale_detail.SetValue(row_new, "VAT_INCOME_AMOUNT", row["AMOUNT"]);//lam dung theo renbevan hang
                                smanager.sale_detail.SetValue(row_new, "ACCOUNT_ID_INCOME", r["INCOME_ACCOUNT_ID"]);
                                // The receivable and VAT accounts sit on the invoice header, so
                                // each bucket overwrites them and the last service processed
                                // decides both.
                                smanager.sale.SetValue(0, "ACCOUNT_ID_PR", r["PR_ACCOUNT_ID"]);
                                smanager.sale.SetValue(0, "ACCOUNT_ID_VAT", r["TAX_ACCOUNT_ID"]);
                                smanager.ColumnValueChanged(row_new, "VAT_TAX_AMOUNT");
                                // The summed service amount is passed as SALE_COST, and the sale
                                // manager's own recalculations run after each value is set.
                                smanager.sale_detail.SetValue(row_new, "SALE_COST", row["SERVICE_AMOUNT"]);
                                smanager.ColumnValueChanged(row_new, "SALE_COST");
                                smanager.ColumnValueChanged(row_new);
                            }
                        }

                        // The invoice is saved inside the caller's transaction and only when at
                        // least one detail was added, so a failure here rolls back the billing
                        // save too.
                        if (smanager.sale_detail.DataTable.Rows.Count > 0)
                        {
                            smanager.UpdateData(tran);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
