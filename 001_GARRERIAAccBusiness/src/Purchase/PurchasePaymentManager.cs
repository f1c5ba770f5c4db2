/*
 * Allocates one payment, described by a LedgerObject or else a BalanceObject, across the open
 * purchase rows held in a Purchase_Payment table. Each constructor checks view rights and loads
 * lookup tables into a DataSet. It then builds the payment table and fetches unpaid purchases when
 * no rows were stored. FillPayment spreads the payment over ticked rows, oldest first, and the two
 * *Changed methods recompute a single edited row; all of them derive an exchange-difference
 * ADJUSTED_AMOUNT and the remaining balances. UpdatePayment saves the rows and can post the summed
 * differences as a debit and credit pair in the same transaction. Static LedgerListing methods
 * build a PAYMENT_LISTING table of payable debits, the payments made on them and what remains.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness.Acc;

using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Purchase;
/// <summary> 
/// namespace: GARRERIA.AccBusiness.Purchase
/// Class: PurchasePaymentManager
/// </summary>
namespace GARRERIA.AccBusiness.Purchase
{
    /// <summary>
    /// Keeps all payment context in the two source objects; each private property below reads
    /// LedgerObject first and falls back to mBalanceObject.
    /// </summary>
    public class PurchasePaymentManager
    {
        #region Constructors

        private GARRERIAMain mGARRERIAMain;
        private DataSet mDataSet;

        /// <summary>
        /// Primary payment source; when it is set, it wins over mBalanceObject in every private
        /// property.
        /// </summary>
        private LedgerObject mLedgerObject = null;
        /// <summary>
        /// Fallback source used when mLedgerObject is null; the amount, date, currency, job and
        /// Pr_Detail_ID properties read it without a null check, so one of the two sources must be
        /// set before those properties are used.
        /// </summary>
        private BalanceObject mBalanceObject = null;

        /// <summary>
        /// Read from system variables at the end of each constructor, after LoadData has run.
        /// mCurrencyIdVND decides whether a rate conversion divides or multiplies in the payment
        /// calculations.
        /// </summary>
        private string mCurrencyIdVND = string.Empty;
        private string mMainCurrencyId = string.Empty;
        private string mSecondCurrencyId = string.Empty;

        /// <summary>
        /// Created by LoadData; every payment method works on the rows of its DataTable.
        /// </summary>
        private Purchase_Payment mPurchase_Payment = null;
        /// <summary>
        /// Read only by ClearPayment, where it decides whether rows in another currency get their
        /// exchange rate reset.
        /// </summary>
        public bool mAutoPayment = false;

        /// <summary>
        /// When true, LoadData fetches unpaid purchases if the stored payment table comes back
        /// empty; only the last two constructors can turn this off.
        /// </summary>
        private bool mLoadUnpaidData = true;

        /// <summary> 
        /// Summary description for PurchasePaymentManager.
        /// </summary>
        public PurchasePaymentManager(GARRERIAMain ftsmain, LedgerObject ledgerobject, BalanceObject balanceobject)
        {
            // Set first because the security check and LoadData both go through the GARRERIAMain
            // property.
            this.GARRERIAMain = ftsmain;
            // Checks view rights on purchase payments before any data is loaded.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PURCHASE_PAYMENT, DataAction.ViewAction, string.Empty);
            mLedgerObject = ledgerobject;
            mBalanceObject = balanceobject;
            // Runs after both source objects are stored, because Purchase_Payment is created with
            // the Tran_ID, Pr_Key_Detail and Account_ID they supply.
            this.LoadData();

            mCurrencyIdVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
            mMainCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
            mSecondCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString();
        }

        /// <summary>
        /// Same as the first constructor, but lets the caller skip fetching unpaid purchases when
        /// no stored rows exist.
        /// </summary>
        public PurchasePaymentManager(GARRERIAMain ftsmain, LedgerObject ledgerobject, BalanceObject balanceobject, bool loadunpaiddata)
        {
            this.GARRERIAMain = ftsmain;
            mLoadUnpaidData = loadunpaiddata;
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PURCHASE_PAYMENT, DataAction.ViewAction, string.Empty);
            mLedgerObject = ledgerobject;
            mBalanceObject = balanceobject;

            this.LoadData();

            mCurrencyIdVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
            mMainCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
            mSecondCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString();
        }

        /// <summary>
        /// Works inside a DataSet the caller already holds, so lookup tables already present are
        /// not loaded again and the payment table is added to that DataSet.
        /// </summary>
        public PurchasePaymentManager(GARRERIAMain ftsmain, DataSet ds, bool loadunpaiddata, LedgerObject ledgerobject, BalanceObject balanceobject)
        {
            mLoadUnpaidData = loadunpaiddata;
            // Assigned before LoadData, which creates a new DataSet only when this field is still
            // null.
            mDataSet = ds;
            this.GARRERIAMain = ftsmain;
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.PURCHASE_PAYMENT, DataAction.ViewAction, string.Empty);
            mLedgerObject = ledgerobject;
            mBalanceObject = balanceobject;
            this.LoadData();

            mCurrencyIdVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
            mMainCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
            mSecondCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString();
        }
        #endregion

        #region Properties

        /// <summary>
        /// The DataSet that holds the lookup tables and the payment table; assigning a new one
        /// later does not rebuild Purchase_Payment.
        /// </summary>
        public DataSet DataSet
        {
            get
            {
                return mDataSet;
            }
            set
            {
                mDataSet = value;
            }
        }

        /// <summary>
        /// Get or Set the GARRERIAMain
        /// </summary>
        public GARRERIAMain GARRERIAMain
        {
            get
            {
                return mGARRERIAMain;
            }
            set
            {
                mGARRERIAMain = value;
            }
        }

        /// <summary>
        /// Setting this only replaces the object; it neither reloads data nor applies the current
        /// LedgerObject's keys.
        /// </summary>
        public Purchase_Payment Purchase_Payment
        {
            get
            {
                return mPurchase_Payment;
            }
            set
            {
                mPurchase_Payment = value;

            }
        }
 
        /// <summary>
        /// Falls back from LedgerObject to mBalanceObject to an empty string; Organization_ID,
        /// Pr_Key_Detail and Account_ID resolve in the same order.
        /// </summary>
        private string Tran_ID
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Tran_ID;
                if (mBalanceObject != null)
                    return mBalanceObject.Tran_ID;
                return string.Empty;
            }
        }
        private string Organization_ID
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Organization_ID;
                if (mBalanceObject != null)
                    return mBalanceObject.Organization_ID;
                
                return string.Empty;
            }
        }

        /// <summary>
        /// Guid.Empty when neither source is set; this key is stamped on payment rows and used for
        /// the exchange-difference entries.
        /// </summary>
        private Guid Pr_Key_Detail
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Pr_Key_Detail;
                if (mBalanceObject != null)
                    return mBalanceObject.Pr_Key_Detail;
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Amount_Orig, Amount, Amount_Extra, Pr_Detail_ID, Tran_Date, Currency_ID and Job_ID have
        /// no empty fallback and read mBalanceObject directly whenever LedgerObject is null.
        /// </summary>
        private decimal Amount_Orig
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Amount_Orig;
                return mBalanceObject.Amount_Orig;
            }
        }
        private decimal Amount
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Amount;
                return mBalanceObject.Amount;
            }
        }

        private decimal Amount_Extra
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Amount_Extra;
                return mBalanceObject.Amount_Extra;
            }
        }
        private string Account_ID
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Account_ID;
                else if (mBalanceObject != null)
                    return mBalanceObject.Account_ID;
                return string.Empty;
            }
        }

        /// <summary>
        /// Only a ledger entry supplies a contra account; with a balance source, every filled row
        /// gets an empty ACCOUNT_ID_CONTRA.
        /// </summary>
        private string Account_ID_Contra
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Account_ID_Contra;
                return string.Empty;
            }
        }

        private string Pr_Detail_ID
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Pr_Detail_ID;
                return mBalanceObject.Pr_Detail_ID;
            }
        }

        private DateTime Tran_Date
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Tran_Date;
                return mBalanceObject.Tran_Date;
            }
        }

        private string Currency_ID
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Currency_ID;
                return mBalanceObject.Currency_ID;
            }
        }

        private string Job_ID
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Job_ID;
                return mBalanceObject.Job_ID;
            }
        }

        /// <summary>
        /// Returns 1 whenever the payment currency is the main currency, whatever the source
        /// records. Otherwise it returns the ledger entry's stored rate, or the rate the balance
        /// object computes through GARRERIAMain.
        /// </summary>
        private decimal Exchange_Rate
        {
            get
            {
                if (LedgerObject != null)
                {
                    if (Currency_ID == GARRERIAMain.MainCurrency)
                    {
                        return 1;
                    }
                    return LedgerObject.Exchange_Rate;
                }
                else
                {
                    if (Currency_ID == GARRERIAMain.MainCurrency)
                    {
                        return 1;
                    }
                    return mBalanceObject.GetExchange_Rate(mGARRERIAMain);
                }
            }
        }



        /// <summary>
        /// Has no main-currency shortcut, so the source's extra rate is used even for main-currency
        /// payments.
        /// </summary>
        private decimal Exchange_Rate_Extra
        {
            get
            {
                if (LedgerObject != null)
                    return LedgerObject.Exchange_Rate_Extra;
                else
                    return mBalanceObject.GetExchange_Rate_Extra(mGARRERIAMain);
            }
        }
        /// <summary>
        /// Get or Set the LedgerObject
        /// </summary>
        public LedgerObject LedgerObject
        {
            get
            {
                return mLedgerObject;
            }
            // Replacing the ledger entry after construction passes its Tran_ID and Pr_Key_Detail
            // to Purchase_Payment.SetParameters; constructors assign mLedgerObject directly and so
            // skip this step.
            set
            {
                GARRERIAMain.ExceptionManager.LogError("1");
                mLedgerObject = value;
                GARRERIAMain.ExceptionManager.LogError("2");
                // Nothing is passed on when the new value is null or when no payment table exists
                // yet.
                if (mLedgerObject != null && Purchase_Payment != null)
                {
                    GARRERIAMain.ExceptionManager.LogError("3");
                    string tran_id = mLedgerObject.Tran_ID;
                    GARRERIAMain.ExceptionManager.LogError("4");

                    Guid pr_key_detail = mLedgerObject.Pr_Key_Detail;
                    GARRERIAMain.ExceptionManager.LogError("5");

                    Purchase_Payment.SetParameters(mLedgerObject.Tran_ID, mLedgerObject.Pr_Key_Detail);
                }
            }
        }
        #endregion

        #region Data Manager

        private void LoadData()
        {
            // Keeps a DataSet that the third constructor supplied instead of replacing it.
            if (mDataSet == null)
                mDataSet = new DataSet();
            // Loads lookup tables first; CreateLedger later takes DM_ORGANIZATION and DM_ACCOUNT
            // from this same DataSet.
            LoadDm();
            
            // With neither source set, the table is created with an empty Tran_ID, Guid.Empty and
            // an empty Account_ID.
            Purchase_Payment = new Purchase_Payment(GARRERIAMain, mDataSet, Tran_ID, Pr_Key_Detail, Account_ID);
            
            // Unpaid purchases are fetched only when no rows were loaded for this payment, so rows
            // already stored are kept as loaded.
            if (mLoadUnpaidData && Purchase_Payment.DataTable.Rows.Count == 0)
            {
                // Guard is required because Currency_ID, Exchange_Rate and Tran_Date dereference
                // mBalanceObject when LedgerObject is null.
                if (LedgerObject != null || mBalanceObject != null)
                {
                    Purchase_Payment.GetUnpaidPurchase(Account_ID, Pr_Detail_ID, string.Empty, Currency_ID, Exchange_Rate, Tran_Date);
                }
            }
        }

        /// <summary>
        /// Loads each lookup table only if the DataSet does not already contain it, so a shared
        /// DataSet is not filled twice.
        /// </summary>
        private void LoadDm()
        {
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,IS_SUB_PR", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The filter 0=1 matches no row, so DM_PR_DETAIL gets its columns but stays empty.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
            }

            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }

            // Both branches load only active accounts with IS_PARENT=0.
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // When the variable is true, ACCOUNT_NAME becomes the local name, a dash,
                // ACCOUNT_ID_ULS, a colon and ACCOUNT_NAME_ULS joined into one text.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                }
            }

            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "SYS_TRAN", "ACTIVE=1");
            }
        }
        #endregion

        #region Payment

        /// <summary>
        /// Allocates the source amounts to ticked rows (TT=1) in ascending PURCHASE_TRAN_DATE
        /// order, so the oldest purchase is paid first. Each row takes at most what it is owed, and
        /// the running totals drop by what it took. Example: 150 spread over rows owing 100 and 80
        /// gives 100 to the first row and 50 to the second; the loop then stops at the next valid
        /// row.
        /// </summary>
        public void FillPayment()
        {
            decimal amount_orig = Amount_Orig;
            decimal amount = Amount;
            decimal amount_extra = Amount_Extra;

            // In the main currency the original and converted figures are the same, so Amount
            // drives the allocation.
            if (Currency_ID == GARRERIAMain.MainCurrency)
                amount_orig = amount;

            // Rows that are not ticked are skipped and keep whatever values they already had.
            DataView sortedView = new DataView(mPurchase_Payment.DataTable, "TT=1", "PURCHASE_TRAN_DATE", DataViewRowState.CurrentRows);
            foreach (DataRowView drv in sortedView)
            {
                if (mPurchase_Payment.IsValidRow(drv.Row))
                {
                    // Checked only for an exact zero, and only before a valid row is filled.
                    if (amount_orig == 0)
                        break;
                    FillPayment(drv.Row, amount_orig, amount, amount_extra);

                    // Subtracts the values the helper wrote, read back from the row, so any
                    // rounding done there carries into the next row.
                    amount_orig -= (decimal)drv.Row["PAYMENT_AMOUNT_ORIG"];
                    amount -= (decimal)drv.Row["PAYMENT_AMOUNT"];
                    amount_extra -= (decimal)drv.Row["PAYMENT_AMOUNT_EXTRA"];
                }
            }

        }

        /// <summary>
        /// Fills one row from the amounts still unallocated: it caps the payment at what the
        /// purchase is owed, then sets the converted and extra amounts, the equivalent in the
        /// purchase currency, the exchange difference and both remainders.
        /// </summary>
        private void FillPayment(DataRow row, decimal amount_orig, decimal amount, decimal amount_extra)
        {
            // DECIMAL_AMOUNT is used when the purchase is in the mCurrencyIdVND currency and
            // DECIMAL_AMOUNT_ORIG otherwise, in both conversion directions.
            int DECIMAL_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Stamps the row with this payment's key and transaction id.
            row["pr_key_payment"] = Pr_Key_Detail;
            row["tran_id"] = Tran_ID;
            decimal maxpaymentorig = 0;

            // maxpaymentorig is the row's PURCHASE_AMOUNT_ORIG expressed in the payment currency
            // through the row's exchange_rate. It divides when the purchase is in the
            // mCurrencyIdVND currency and multiplies otherwise. Example: 2,300,000 at rate 23,000
            // gives 100.
            if (row["purchase_currency_id"].ToString() == mCurrencyIdVND)
                maxpaymentorig = Functions.Round((decimal)row["purchase_amount_orig"] / (decimal)row["exchange_rate"], DECIMAL_AMOUNT);
            else
                maxpaymentorig = Functions.Round((decimal)row["purchase_amount_orig"] * (decimal)row["exchange_rate"], DECIMAL_AMOUNT_ORIG);

            // Exact match: the row takes all remaining totals as passed, so any rounding residue
            // from earlier rows lands here, and the row counts as fully settled.
            if (maxpaymentorig == amount_orig)
            {
                // Column names are matched without regard to case, so payment_amount_orig and
                // PAYMENT_AMOUNT_ORIG address the same column.
                row["payment_amount_orig"] = amount_orig;
                row["payment_amount"] = amount;
                row["payment_amount_extra"] = amount_extra;
                row["payment_amount_equivalent"] = row["purchase_amount_orig"];
            }

            // Payment smaller than the row: everything left goes here, converted at the payment's
            // Exchange_Rate. The equivalent reverses the row rate; for example, 50 at rate 23,000
            // into the mCurrencyIdVND currency gives 1,150,000.
            if (maxpaymentorig > amount_orig)
            {
                row["payment_amount_orig"] = amount_orig;
                row["payment_amount"] = Functions.GetAmount(GARRERIAMain, amount_orig, Exchange_Rate);
                row["payment_amount_extra"] = Functions.GetAmountExtra(GARRERIAMain, row["purchase_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], Exchange_Rate_Extra);

                if (row["purchase_currency_id"].ToString() == mCurrencyIdVND)
                    row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] * (decimal)row["exchange_rate"], DECIMAL_AMOUNT);
                else
                    row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] / (decimal)row["exchange_rate"], DECIMAL_AMOUNT_ORIG);
            }

            // Payment larger than the row: the row takes exactly its maximum and is fully settled
            // in the purchase currency, and the rest flows on to later rows.
            if (maxpaymentorig < amount_orig)
            {
                row["payment_amount_orig"] = maxpaymentorig;
                row["payment_amount"] = Functions.GetAmount(GARRERIAMain, maxpaymentorig, Exchange_Rate);
                row["payment_amount_extra"] = Functions.GetAmountExtra(GARRERIAMain, row["purchase_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], Exchange_Rate_Extra);

                row["payment_amount_equivalent"] = row["purchase_amount_orig"];
            }

            // The exchange difference is PAYMENT_AMOUNT at the payment's rate minus the same
            // equivalent valued at the purchase's own PURCHASE_EXCHANGE_RATE.
            decimal adjustedamount = 0;
            decimal adjustedamount_extra = 0;
            decimal payment_amount = Functions.GetAmount(GARRERIAMain, row["PAYMENT_AMOUNT_EQUIVALENT"], row["PURCHASE_EXCHANGE_RATE"]);
            decimal payment_amount_extra = Functions.GetAmountExtra(GARRERIAMain, row["purchase_currency_id"].ToString(), row["PAYMENT_AMOUNT_EQUIVALENT"], payment_amount, row["PURCHASE_EXCHANGE_RATE_EXTRA"]);

            adjustedamount = (decimal)row["PAYMENT_AMOUNT"] - payment_amount;
            adjustedamount_extra = (decimal)row["PAYMENT_AMOUNT_EXTRA"] - payment_amount_extra;

            // A fully settled row is compared with the booked PURCHASE_AMOUNT instead, so its
            // REMAIN_AMOUNT comes out at exactly zero. Example: PURCHASE_AMOUNT 2,300,000 and
            // PAYMENT_AMOUNT 2,350,000 give ADJUSTED_AMOUNT 50,000 and REMAIN_AMOUNT 2,300,000 +
            // 50,000 - 2,350,000 = 0.
            if ((decimal)row["PAYMENT_AMOUNT_EQUIVALENT"] == (decimal)row["PURCHASE_AMOUNT_ORIG"])
            {
                adjustedamount = (decimal)row["payment_amount"] - (decimal)row["purchase_amount"];
                adjustedamount_extra = (decimal)row["payment_amount_extra"] - (decimal)row["purchase_amount_extra"];
            }


            row["ADJUSTED_AMOUNT"] = adjustedamount;
            row["ADJUSTED_AMOUNT_EXTRA"] = adjustedamount_extra;

            row["ACCOUNT_ID_CONTRA"] = Account_ID_Contra;

            // REMAIN_AMOUNT treats the adjustment as settled value; REMAIN_AMOUNT_ORIG is what is
            // still owed in the purchase currency.
            row["REMAIN_AMOUNT"] = (decimal)row["PURCHASE_AMOUNT"] + (decimal)row["ADJUSTED_AMOUNT"] - (decimal)row["PAYMENT_AMOUNT"];
            row["REMAIN_AMOUNT_ORIG"] = (decimal)row["PURCHASE_AMOUNT_ORIG"] - (decimal)row["PAYMENT_AMOUNT_EQUIVALENT"];
        }

        /// <summary>
        /// Saves the allocation in a transaction of its own: a local DbTransaction when working
        /// offline, or the DbMain online transaction otherwise.
        /// </summary>
        public void UpdatePayment()
        {
            DbTransaction tran = null;
            try
            {
                using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                {
                    // Offline, tran holds the opened transaction; online it stays null, and null
                    // is what the save calls receive.
                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        conn.Open();
                        tran = conn.BeginTransaction();
                    }
                    else
                        GARRERIAMain.DbMain.BeginTransactionOnline();

                    // Both run before the ledger step, so CreateLedger, which skips rows in the
                    // Deleted state, sums what remains after DeleteUnpaidData and the ended edits.
                    mPurchase_Payment.DeleteUnpaidData();
                    mPurchase_Payment.EndEdit();

                    // Tao chung tu loi lo ty gia
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("CREATE_EXCHANGE_RATE_REALIZATION"))
                        this.CreateLedger(tran);

                    // Rows are written after the exchange-difference entries, and both writes use
                    // the same transaction.
                    mPurchase_Payment.UpdateData(tran);

                    if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        tran.Commit();
                    else
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                }
            }
            catch (GARRERIAException)
            {
                // Only a GARRERIAException starts a rollback; an error during the rollback is
                // ignored so the original exception is rethrown unchanged.
                try
                {
                    tran.Rollback();
                }
                catch (Exception) { }

                throw;
            }
        }

        // Su dung tran tu ben ngoai
        public void UpdatePayment(DbTransaction tran)
        {
            // The caller owns tran along with its commit or rollback. Unlike the other overload,
            // this one builds exchange-difference entries whatever
            // CREATE_EXCHANGE_RATE_REALIZATION says.
            mPurchase_Payment.DeleteUnpaidData();
            mPurchase_Payment.EndEdit();

            this.CreateLedger(tran);

            mPurchase_Payment.UpdateData(tran);
        }

        /// <summary>
        /// Posts the net exchange difference of all non-deleted rows as one debit and one credit
        /// entry. The entries use the TRAN_ID_CLTG transaction type and are keyed by this payment's
        /// Pr_Key_Detail.
        /// </summary>
        private void CreateLedger(DbTransaction tran)
        {
            // Creator voucher
            //  + Remove voucher
            LedgerManager ledgermanager = new GARRERIA.AccBusiness.Ledger.LedgerManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], null, DataSet.Tables["DM_ACCOUNT"]);

            string TRAN_ID_CLTG = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTG").ToString();
            string account_income = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_INCOME").ToString();
            string account_expense = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_EXPENSE").ToString();

            // If either account variable is empty, nothing is posted and entries from earlier
            // saves are left in place.
            if (account_expense == string.Empty || account_income == string.Empty)
                return;

            // Removes entries from any earlier save before adding new ones, so saving twice does
            // not double them; if the new total is zero, the old entries are removed and nothing
            // replaces them.
            ledgermanager.RemoveAll(TRAN_ID_CLTG, Pr_Key_Detail, tran);

            LedgerObject ledgerobject = new LedgerObject();
            // Pr_Key and Pr_Key_Detail both take the payment key, the same value RemoveAll matches
            // on above.
            ledgerobject.Pr_Key = Pr_Key_Detail;
            ledgerobject.Pr_Key_Detail = Pr_Key_Detail;
            ledgerobject.Tran_ID = TRAN_ID_CLTG;
            ledgerobject.Organization_ID = Organization_ID;
            ledgerobject.Tran_Date = Tran_Date;
            if (LedgerObject != null)
            {
                ledgerobject.Tran_No = LedgerObject.Tran_No;
            }
            else
            {
                ledgerobject.Tran_No = string.Empty;
            }
            ledgerobject.Contract_No = string.Empty;
            ledgerobject.Contract_Date = System.DateTime.Today;
            ledgerobject.Vat_Tran_No = string.Empty;
            ledgerobject.Vat_Tran_Date = System.DateTime.Today;
            ledgerobject.Vat_Tran_Serie = string.Empty;
            ledgerobject.Payment_Method_Id = string.Empty;
            ledgerobject.Payment_Term_Id = string.Empty;
            ledgerobject.Payment_Date = System.DateTime.Today;
            ledgerobject.Contact_Person = string.Empty;
            ledgerobject.Address = string.Empty;
            ledgerobject.Comments = string.Empty;
            ledgerobject.Description = GARRERIAMain.MsgManager.Localize("MSG_CTU_CLTG");
            ledgerobject.Description_Uls = GARRERIAMain.MsgManager.Localize("MSG_CTU_CLTG");
            // Both rates are fixed at 1, and the summed adjusted amounts are posted as they stand.
            ledgerobject.Exchange_Rate = 1;
            ledgerobject.Exchange_Rate_Extra = 1;
            ledgerobject.Pr_Detail_ID = Pr_Detail_ID;
            ledgerobject.Expense_ID = string.Empty;
            ledgerobject.Job_ID = Job_ID;
            ledgerobject.Item_ID = string.Empty;
            ledgerobject.Quantity = 0;
            ledgerobject.Unit_Price = 0;
            ledgerobject.Unit_Price_Orig = 0;
            ledgerobject.Amount = 0;
            ledgerobject.Amount_Orig = 0;
            ledgerobject.Amount_Extra = 0;

            // Sums every non-deleted row, ticked or not, and Currency_ID ends up as the last such
            // row's purchase currency. Example: adjustments of 50,000 and -20,000 give a total of
            // 30,000.
            foreach (System.Data.DataRow row in this.Purchase_Payment.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    ledgerobject.Currency_ID = row["PURCHASE_CURRENCY_ID"].ToString();
                    ledgerobject.Amount = ledgerobject.Amount + (decimal)row["ADJUSTED_AMOUNT"];
                    ledgerobject.Amount_Extra = ledgerobject.Amount_Extra + (decimal)row["ADJUSTED_AMOUNT_EXTRA"];
                }
            }

            // A negative total is posted as a positive amount: the income account is credited and
            // Account_ID debited. For example, -30,000 posts 30,000 on each side.
            if (ledgerobject.Amount < 0)
            {
                ledgerobject.Amount = ledgerobject.Amount * (-1);
                ledgerobject.Amount_Extra = ledgerobject.Amount_Extra * (-1);

                ledgerobject.Debit_Credit = DebitCredit.CRD;
                ledgerobject.Account_ID = account_income;
                ledgerobject.Account_ID_Contra = Account_ID;
                ledgermanager.Add(ledgerobject.Copy());

                ledgerobject.Debit_Credit = DebitCredit.DEB;
                ledgerobject.Account_ID = Account_ID;
                ledgerobject.Account_ID_Contra = account_income;
                ledgermanager.Add(ledgerobject.Copy());

                ledgermanager.Update(tran);
            }
            else if (ledgerobject.Amount != 0)
            {
                // A positive total debits the expense account against Account_ID; the same object
                // is then reused with sides and accounts swapped for the credit entry.
                ledgerobject.Debit_Credit = DebitCredit.DEB;
                ledgerobject.Account_ID = account_expense;
                ledgerobject.Account_ID_Contra = Account_ID;
                ledgermanager.Add(ledgerobject.Copy());

                ledgerobject.Debit_Credit = DebitCredit.CRD;
                ledgerobject.Account_ID = Account_ID;
                ledgerobject.Account_ID_Contra = account_expense;
                ledgermanager.Add(ledgerobject.Copy());

                ledgermanager.Update(tran);
            }
        }

        /// <summary>
        /// Resets every valid row's payment, equivalent and adjustment columns to zero, leaving TT
        /// and the REMAIN columns untouched.
        /// </summary>
        public void ClearPayment()
        {
            foreach (DataRow row in mPurchase_Payment.DataTable.Rows)
            {
                if (mPurchase_Payment.IsValidRow(row))
                {
                    row["PAYMENT_AMOUNT"] = 0;
                    row["PAYMENT_AMOUNT_ORIG"] = 0;
                    row["PAYMENT_AMOUNT_EXTRA"] = 0;
                    row["PAYMENT_AMOUNT_EQUIVALENT"] = 0;
                    row["ADJUSTED_AMOUNT"] = 0;
                    row["ADJUSTED_AMOUNT_EXTRA"] = 0;

                    // Rows in the payment's own currency get rate 1. Rows in other currencies get
                    // a new rate only when mAutoPayment is set, and otherwise keep their current
                    // rate.
                    if (row["PURCHASE_CURRENCY_ID"].ToString() == Currency_ID)
                        row["exchange_rate"] = 1;
                    else if (mAutoPayment)
                    {
                        // A payment rate of 1 is treated as not set, so the purchase's own rate is
                        // used; since Exchange_Rate is 1 for any main-currency payment, those rows
                        // always take PURCHASE_EXCHANGE_RATE.
                        if (Exchange_Rate != 1) // Truong hop da xac dinh ty gia
                            row["exchange_rate"] = Exchange_Rate;
                        else
                            row["exchange_rate"] = row["PURCHASE_EXCHANGE_RATE"];
                    }
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Discards all current rows and fetches unpaid purchases again for the current source,
        /// whatever mLoadUnpaidData says. It needs a source object, because Currency_ID and
        /// Tran_Date otherwise read mBalanceObject.
        /// </summary>
        public void ReLoadUnpaidData()
        {
            Purchase_Payment.DeleteAll();
            Purchase_Payment.GetUnpaidPurchase(Account_ID, Pr_Detail_ID, string.Empty, Currency_ID, Exchange_Rate, Tran_Date);
        }

        /// <summary>
        /// Creates an empty PAYMENT_LISTING with the listing columns: WHERE 1=0 returns no rows,
        /// and AMOUNT_ORIG * 0 yields zero columns of AMOUNT_ORIG's type. Here REMAIN_AMOUNT_ORIG
        /// is a stored column, not the expression column the listing methods add.
        /// </summary>
        public static void LedgerListingEmpty(GARRERIAMain ftsmain, DataSet ds)
        {
            string preSqlStm = string.Empty;
            preSqlStm = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG, AMOUNT_ORIG * 0 as REMAIN_AMOUNT_ORIG  FROM LEDGER  WHERE 1=0";
            DbCommand preCmd = ftsmain.DbMain.GetSqlStringCommand(preSqlStm);
            ftsmain.DbMain.LoadDataSet(preCmd, ds, "PAYMENT_LISTING");
        }

        /// <summary>
        /// Uses the per-entry listing from LEDGER_PAYMENT when PR_PAYMENT_DETAIL is true; the
        /// summed listing ignores prdetailid and organizationfilter.
        /// </summary>
        public static void LedgerListing(GARRERIAMain ftsmain, DataSet ds, DateTime daystart, DateTime dayend, string accountid, string prdetailid, string organizationfilter)
        {
            if ((bool)ftsmain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
            {
                LedgerListingDetail(ftsmain, ds, daystart, dayend, accountid, prdetailid, organizationfilter);
                return;
            }

            LedgerListingSum(ftsmain, ds, daystart, dayend, accountid);
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example, A'B
        /// becomes A''B. Null gives an empty string.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            if (value == null)
                return string.Empty;
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Appends several query results into PAYMENT_LISTING and then groups them, so each payable
        /// debit shows its amount, the sum paid against it and the remaining original amount.
        /// </summary>
        private static void LedgerListingSum(GARRERIAMain ftsmain, DataSet ds, DateTime daystart, DateTime dayend, string accountid)
        {
            // Clears earlier results and drops the computed REMAIN_AMOUNT_ORIG column so the loads
            // below append into plain columns; the column is added back at the end.
            if (ds.Tables["PAYMENT_LISTING"] != null)
            {
                ds.Tables["PAYMENT_LISTING"].Clear();
                ds.Tables["PAYMENT_LISTING"].Columns.Remove("REMAIN_AMOUNT_ORIG");
            }

            // Escaped once here because accountid is concatenated into every query below.
            accountid = SqlLiteral(accountid);

            string filter = string.Empty;

            // Sets the organization scope: the filter from GetOrganizationFilter when
            // PAYMENT_FOR_SUB_ORGANIZATION is true, otherwise an IN list of the sub-PR children of
            // the user's organization.
            if ((bool)ftsmain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
                filter = Dm_Organization.GetOrganizationFilter(ftsmain, ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"));
            else
                filter = "ORGANIZATION_ID in " + Functions.PopulateString(Dm_Organization.GetSubPRChildOrganizationList(ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"), ftsmain.UserInfo.OrganizationID));

            // First set: booked debit LEDGER entries on the account within the dates, limited to
            // IS_PAYMENT accounts of the payable and other current liability types, with
            // exchange-difference transactions excluded. PAYMENT_AMOUNT_ORIG is zero, so these
            // rows carry only the amounts owed.
            string sqlstm = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM LEDGER  WHERE IS_BOOKED=1 AND ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_PAYABLE + "','" + AccountType.OTHER_CURRENT_LIABILITY + "')) AND DEBIT_CREDIT = '" + DebitCredit.DEB + "' and TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + filter + " and LEDGER.ACCOUNT_ID='" + accountid + "' and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend);
                                      
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
            // Binds the TRAN_ID_CLTG system variable to the placeholder built by
            // BuildParameterName.
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));
            ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");

            // Second set: PURCHASE_PAYMENT rows joined to grouped LEDGER debits on TRAN_ID and
            // PR_KEY_PAYMENT, carrying only PAYMENT_AMOUNT_ORIG. Their keys line up with the first
            // set so grouping merges them, and the organization filter is prefixed with LEDGER1
            // for the join.
            sqlstm ="select PURCHASE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_CTU,PURCHASE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_DETAIL, PURCHASE_PAYMENT.TRAN_ID,LEDGER1.ORGANIZATION_ID, LEDGER1.TRAN_NO,LEDGER1.TRAN_DATE, LEDGER1.DESCRIPTION, LEDGER1.ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,LEDGER1.PR_DETAIL_ID,LEDGER1.CURRENCY_ID, AMOUNT_ORIG * 0 AS AMOUNT, AMOUNT_ORIG * 0 AS AMOUNT_ORIG, PAYMENT_AMOUNT_ORIG AS PAYMENT_AMOUNT_ORIG FROM PURCHASE_PAYMENT, (SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM LEDGER  GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID) LEDGER1 WHERE PURCHASE_PAYMENT.TRAN_ID=LEDGER1.TRAN_ID AND PURCHASE_PAYMENT.PR_KEY_PAYMENT =  LEDGER1.PR_KEY_DETAIL AND LEDGER1.DEBIT_CREDIT='" + DebitCredit.DEB + "' AND IS_BOOKED=1 and ACCOUNT_ID='" + accountid + "' AND ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_PAYABLE + "','" + AccountType.OTHER_CURRENT_LIABILITY + "')) and LEDGER1.TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + filter.Replace("ORGANIZATION_ID", "LEDGER1.ORGANIZATION_ID") + " and LEDGER1.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER1.TRAN_DATE <= " + Functions.ParseDate(dayend);

            cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));
            ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");


            // Third set: purchase payment vouchers from VOUCHER_VIEW whose debit account is
            // accountid and that have no matching LEDGER entry yet; this query takes no TRAN_ID
            // parameter.
            sqlstm = "select PR_KEY as PR_KEY_CTU, PR_KEY AS PR_KEY_DETAIL, TRAN_ID, ORGANIZATION_ID, TRAN_NO,TRAN_DATE, ACCOUNT_ID_CREDIT AS ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA,PR_DETAIL_ID_CREDIT AS PR_DETAIL_ID,CURRENCY_ID, AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG FROM VOUCHER_VIEW WHERE TRAN_ID='" + TranIDType.PurchasePayment + "' and VOUCHER_VIEW.ACCOUNT_ID_DEBIT='" + accountid + "' AND ACCOUNT_ID_CREDIT IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_PAYABLE + "','" + AccountType.OTHER_CURRENT_LIABILITY + "')) and " + filter + " and VOUCHER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and VOUCHER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND NOT EXISTS(SELECT 'TREU' FROM LEDGER WHERE LEDGER.TRAN_ID=VOUCHER_VIEW.TRAN_ID AND LEDGER.PR_KEY=VOUCHER_VIEW.PR_KEY_CTU AND LEDGER.PR_KEY_DETAIL=VOUCHER_VIEW.PR_KEY) and VOUCHER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and VOUCHER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend);

            cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
            ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");

            //Phat sinh cuoi ky truoc
            if (DateTime.Compare(daystart, ftsmain.DayStartOfCurrentYear) == 0)
            {
                // Runs only when the range starts on the first day of the current year, adding
                // PAYMENT_BALANCE_VIEW balances dated within the year that ends on that day.
                sqlstm = "select PR_KEY_DETAIL AS PR_KEY_CTU, PR_KEY_DETAIL, TRAN_ID, ORGANIZATION_ID,'' as TRAN_NO,TRAN_DATE, '' as DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA, PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM PAYMENT_BALANCE_VIEW  WHERE ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_PAYABLE + "','" + AccountType.OTHER_CURRENT_LIABILITY + "')) AND DEBIT_CREDIT = '" + DebitCredit.DEB + "' and " + filter + " and ACCOUNT_ID='" + accountid + "' and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1));

                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
                ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");

                // hao tru nam truoc
                sqlstm = "select PURCHASE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_CTU,PURCHASE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_DETAIL, PURCHASE_PAYMENT.TRAN_ID, PAYMENT_BALANCE_VIEW.ORGANIZATION_ID,'' AS TRAN_NO,TRAN_DATE, '' AS DESCRIPTION, PAYMENT_BALANCE_VIEW.ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA,PAYMENT_BALANCE_VIEW.PR_DETAIL_ID,PAYMENT_BALANCE_VIEW.CURRENCY_ID, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG * 0 AS AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG * 0 AS AMOUNT_ORIG, PAYMENT_AMOUNT_ORIG AS PAYMENT_AMOUNT_ORIG FROM PAYMENT_BALANCE_VIEW, PURCHASE_PAYMENT WHERE PAYMENT_BALANCE_VIEW.ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_PAYABLE + "','" + AccountType.OTHER_CURRENT_LIABILITY + "')) AND PURCHASE_PAYMENT.TRAN_ID=PAYMENT_BALANCE_VIEW.TRAN_ID AND PURCHASE_PAYMENT.PR_KEY_PAYMENT =  PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='" + DebitCredit.DEB + "' and " + filter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") + " and PAYMENT_BALANCE_VIEW.ACCOUNT_ID='" + accountid + "' and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1)) + " and exists(select 'treu' from LEDGER_PAYMENT WHERE   LEDGER_PAYMENT.PR_KEY=PURCHASE_PAYMENT.FR_KEY AND LEDGER_PAYMENT.DEBIT_CREDIT='CRD'  AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(ftsmain.DayEndOfCurrentYear) + " and " + filter.Replace("ORGANIZATION_ID", "LEDGER_PAYMENT.ORGANIZATION_ID") + " and LEDGER_PAYMENT.ACCOUNT_ID='" + accountid + "')";

                // The query just built adds payments made against those opening balances, linked
                // through PURCHASE_PAYMENT.FR_KEY to a CRD LEDGER_PAYMENT entry dated inside the
                // current year.
                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
                ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");
            }

            // Groups all appended rows on the key and descriptive columns, summing AMOUNT,
            // AMOUNT_ORIG and PAYMENT_AMOUNT_ORIG, so a debit row and its payment rows become one
            // line.
            Functions.GroupTableAllowZero(ds, "PAYMENT_LISTING", "PAYMENT_LISTING", "PR_KEY_CTU, PR_KEY_DETAIL,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA,PR_DETAIL_ID", "AMOUNT,AMOUNT_ORIG,PAYMENT_AMOUNT_ORIG");

            // REMAIN_AMOUNT_ORIG is an expression column over the grouped values; for example,
            // AMOUNT_ORIG 1,000 with 400 paid shows 600.
            DataColumn column = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"), "AMOUNT_ORIG-PAYMENT_AMOUNT_ORIG");
            ds.Tables["PAYMENT_LISTING"].Columns.Add(column);
        }

        /// <summary>
        /// Builds the same listing from LEDGER_PAYMENT, per entry, with optional account-prefix,
        /// PR_DETAIL_ID and caller-supplied organization filters.
        /// </summary>
        private static void LedgerListingDetail(GARRERIAMain ftsmain, DataSet ds, DateTime daystart, DateTime dayend, string accountid, string prdetailid, string organizationfilterpara)
        {
            if (ds.Tables["PAYMENT_LISTING"] != null)
            {
                ds.Tables["PAYMENT_LISTING"].Clear();
                // Checks that the column exists before removing it, so a table created without it
                // can still be reused.
                if (ds.Tables["PAYMENT_LISTING"].Columns["REMAIN_AMOUNT_ORIG"] != null)
                {
                    ds.Tables["PAYMENT_LISTING"].Columns.Remove("REMAIN_AMOUNT_ORIG");
                }
            }

            // A non-empty organization filter from the caller is used as given; only an empty one
            // falls back to the system-variable rule.
            string filter = organizationfilterpara;

            if (filter == string.Empty)
            {
                if ((bool)ftsmain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
                    filter = Dm_Organization.GetOrganizationFilter(ftsmain, ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"));
                else
                    filter = "ORGANIZATION_ID in " + Functions.PopulateString(Dm_Organization.GetSubPRChildOrganizationList(ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"), ftsmain.UserInfo.OrganizationID));
            }

            string accountfilter = string.Empty;
            // A given account id matches by prefix, so 331 also matches 3311. An empty id takes
            // every IS_PAYMENT account of the payable and other current liability types.
            if (accountid != string.Empty)
            {
                accountfilter = "ACCOUNT_ID LIKE '" + SqlLiteral(accountid) + "%'";
            }
            else
            {
                accountfilter = "ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_PAYABLE + "','" + AccountType.OTHER_CURRENT_LIABILITY + "'))";
            }

            string prdetailfilter = string.Empty;
            // An empty prdetailid becomes the always-true 1 = 1 so the AND chain stays valid.
            if (prdetailid != string.Empty)
            {
                prdetailfilter = "PR_DETAIL_ID = '" + SqlLiteral(prdetailid) + "'";
            }
            else
            {
                prdetailfilter = " 1 = 1 ";
            }

            // First set: booked debit LEDGER_PAYMENT entries in the range that pass all three
            // filters, carrying only the amounts owed.
            string sqlstm = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM LEDGER_PAYMENT  WHERE IS_BOOKED=1 AND "+ accountfilter +" AND "+ prdetailfilter +" AND DEBIT_CREDIT = '" + DebitCredit.DEB + "' AND TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + filter + " and LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(dayend);

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));
            ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");

            // Second set: payments recorded against those entries, joined from PURCHASE_PAYMENT on
            // PR_KEY_PAYMENT and TRAN_ID, with the amounts zeroed and only PAYMENT_AMOUNT_ORIG
            // kept.
            sqlstm = "select LEDGER_PAYMENT.PR_KEY_DETAIL as PR_KEY_CTU,LEDGER_PAYMENT.PR_KEY_DETAIL, LEDGER_PAYMENT.ORGANIZATION_ID,LEDGER_PAYMENT.TRAN_ID, LEDGER_PAYMENT.TRAN_NO,LEDGER_PAYMENT.TRAN_DATE,LEDGER_PAYMENT.DESCRIPTION, LEDGER_PAYMENT.ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,LEDGER_PAYMENT.PR_DETAIL_ID,LEDGER_PAYMENT.CURRENCY_ID,LEDGER_PAYMENT.AMOUNT * 0 AS AMOUNT, LEDGER_PAYMENT.AMOUNT_ORIG * 0 AS AMOUNT_ORIG, PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG  as PAYMENT_AMOUNT_ORIG  FROM LEDGER_PAYMENT,PURCHASE_PAYMENT  WHERE LEDGER_PAYMENT.PR_KEY_DETAIL=PURCHASE_PAYMENT.PR_KEY_PAYMENT AND LEDGER_PAYMENT.TRAN_ID=PURCHASE_PAYMENT.TRAN_ID AND " + accountfilter + " AND " + prdetailfilter +" AND DEBIT_CREDIT = '" + DebitCredit.DEB + "' AND LEDGER_PAYMENT.TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + filter + " and LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(dayend);

            cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));
            ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");


            //Phat sinh cuoi ky truoc
            if (DateTime.Compare(daystart, ftsmain.DayStartOfCurrentYear) == 0)
            {
                // At the start of the current year, opening balances from PAYMENT_BALANCE_VIEW are
                // added under the same filters.
                sqlstm = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM PAYMENT_BALANCE_VIEW  WHERE " + accountfilter + " AND " + prdetailfilter + " AND DEBIT_CREDIT = '" + DebitCredit.DEB + "' and " + filter + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1));

                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
                ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");

                // hao tru nam truoc
                sqlstm = "select PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL as PR_KEY_CTU,PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL, PAYMENT_BALANCE_VIEW.ORGANIZATION_ID,PAYMENT_BALANCE_VIEW.TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO,PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.DESCRIPTION, PAYMENT_BALANCE_VIEW.ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PAYMENT_BALANCE_VIEW.PR_DETAIL_ID,PAYMENT_BALANCE_VIEW.CURRENCY_ID,PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG * 0 AS AMOUNT_ORIG, PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG  as PAYMENT_AMOUNT_ORIG  FROM PAYMENT_BALANCE_VIEW,PURCHASE_PAYMENT,LEDGER_PAYMENT  WHERE PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL=PURCHASE_PAYMENT.PR_KEY_PAYMENT AND PAYMENT_BALANCE_VIEW.TRAN_ID=PURCHASE_PAYMENT.TRAN_ID AND " + accountfilter.Replace("ACCOUNT_ID", "PAYMENT_BALANCE_VIEW.ACCOUNT_ID") + " AND " + prdetailfilter.Replace("PR_DETAIL_ID", "PAYMENT_BALANCE_VIEW.PR_DETAIL_ID") + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = '" + DebitCredit.DEB + "' and " + filter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1)) + " AND LEDGER_PAYMENT.PR_KEY_DETAIL=PURCHASE_PAYMENT.FR_KEY AND LEDGER_PAYMENT.DEBIT_CREDIT='CRD'  AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(ftsmain.DayEndOfCurrentYear) + " AND " + accountfilter.Replace("ACCOUNT_ID", "LEDGER_PAYMENT.ACCOUNT_ID") + " AND " + prdetailfilter.Replace("PR_DETAIL_ID", "LEDGER_PAYMENT.PR_DETAIL_ID") + " and " + filter.Replace("ORGANIZATION_ID", "LEDGER_PAYMENT.ORGANIZATION_ID");

                // Adds payments against opening balances through an inner join with current-year
                // CRD LEDGER_PAYMENT rows; each Replace qualifies a filter's column with the table
                // it belongs to in this three-table join.
                cmd = ftsmain.DbMain.GetSqlStringCommand(sqlstm);
                ftsmain.DbMain.LoadDataSet(cmd, ds, "PAYMENT_LISTING");
            }

            // Same grouping and computed remainder as the summed listing.
            Functions.GroupTableAllowZero(ds, "PAYMENT_LISTING", "PAYMENT_LISTING", "PR_KEY_CTU, PR_KEY_DETAIL,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA,PR_DETAIL_ID", "AMOUNT,AMOUNT_ORIG,PAYMENT_AMOUNT_ORIG");

            DataColumn column = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"), "AMOUNT_ORIG-PAYMENT_AMOUNT_ORIG");
            ds.Tables["PAYMENT_LISTING"].Columns.Add(column);
        }

        /// <summary>
        /// Totals PAYMENT_AMOUNT over valid ticked rows and returns 0 when there are none; TT is
        /// read as a short, so the column must hold Int16 values.
        /// </summary>
        public decimal SumPaidAmount()
        {
            decimal sum = 0;
            foreach (DataRow row in mPurchase_Payment.DataTable.Rows)
            {
                if (mPurchase_Payment.IsValidRow(row) && (short)row["TT"] == 1)
                    sum += (decimal)row["PAYMENT_AMOUNT"];
            }

            return sum;
        }

        /// <summary>
        /// Recomputes a row after its PAYMENT_AMOUNT_ORIG was edited, following the partial-payment
        /// branch of FillPayment but with no cap at the amount owed. The rate check runs first, so
        /// a ticked row with EXCHANGE_RATE zero throws before anything is written.
        /// </summary>
        public void PaymentAmountOrigChanged(DataRow row)
        {
            CheckPaymentValid(row);
            int DECIMAL_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            row["pr_key_payment"] = Pr_Key_Detail;
            row["tran_id"] = Tran_ID;

            decimal payment_amount_orig = (decimal)row["PAYMENT_AMOUNT_ORIG"];
            // PAYMENT_AMOUNT follows from the edited original amount at the payment's
            // Exchange_Rate.
            row["payment_amount"] = Functions.GetAmount(GARRERIAMain, payment_amount_orig, Exchange_Rate);
            row["payment_amount_extra"] = Functions.GetAmountExtra(GARRERIAMain, row["purchase_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], Exchange_Rate_Extra);

            if (row["purchase_currency_id"].ToString() == mCurrencyIdVND)
                row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] * (decimal)row["exchange_rate"], DECIMAL_AMOUNT);
            else
                row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] / (decimal)row["exchange_rate"], DECIMAL_AMOUNT_ORIG);

            decimal adjustedamount = 0;
            decimal adjustedamount_extra = 0;
            // Uses the same exchange-difference and full-settlement rule as FillPayment, so the
            // adjustment and remainders match what an automatic fill would give.
            decimal payment_amount = Functions.GetAmount(GARRERIAMain, row["PAYMENT_AMOUNT_EQUIVALENT"], row["PURCHASE_EXCHANGE_RATE"]);
            decimal payment_amount_extra = Functions.GetAmountExtra(GARRERIAMain, row["purchase_currency_id"].ToString(), row["PAYMENT_AMOUNT_EQUIVALENT"], payment_amount, row["PURCHASE_EXCHANGE_RATE_EXTRA"]);

            adjustedamount = (decimal)row["PAYMENT_AMOUNT"] - payment_amount;
            adjustedamount_extra = (decimal)row["PAYMENT_AMOUNT_EXTRA"] - payment_amount_extra;

            if ((decimal)row["PAYMENT_AMOUNT_EQUIVALENT"] == (decimal)row["PURCHASE_AMOUNT_ORIG"])
            {
                adjustedamount = (decimal)row["payment_amount"] - (decimal)row["purchase_amount"];
                adjustedamount_extra = (decimal)row["payment_amount_extra"] - (decimal)row["purchase_amount_extra"];
            }

            row["ADJUSTED_AMOUNT"] = adjustedamount;
            row["ADJUSTED_AMOUNT_EXTRA"] = adjustedamount_extra;

            row["ACCOUNT_ID_CONTRA"] = Account_ID_Contra;

            row["REMAIN_AMOUNT"] = (decimal)row["PURCHASE_AMOUNT"] + (decimal)row["ADJUSTED_AMOUNT"] - (decimal)row["PAYMENT_AMOUNT"];
            row["REMAIN_AMOUNT_ORIG"] = (decimal)row["PURCHASE_AMOUNT_ORIG"] - (decimal)row["PAYMENT_AMOUNT_EQUIVALENT"];
        }

        /// <summary>
        /// Recomputes a row after PAYMENT_AMOUNT was edited, keeping both the typed amount and the
        /// existing PAYMENT_AMOUNT_ORIG. Raising PAYMENT_AMOUNT by some figure raises
        /// ADJUSTED_AMOUNT by the same figure, so REMAIN_AMOUNT does not change.
        /// </summary>
        public void PaymentAmountChanged(DataRow row)
        {
            CheckPaymentValid(row);
            int DECIMAL_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            row["pr_key_payment"] = Pr_Key_Detail;
            row["tran_id"] = Tran_ID;

            row["payment_amount_extra"] = Functions.GetAmountExtra(GARRERIAMain, row["purchase_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], Exchange_Rate_Extra);

            if (row["purchase_currency_id"].ToString() == mCurrencyIdVND)
                row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] * (decimal)row["exchange_rate"], DECIMAL_AMOUNT);
            else
                row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] / (decimal)row["exchange_rate"], DECIMAL_AMOUNT_ORIG);

            decimal adjustedamount = 0;
            decimal adjustedamount_extra = 0;
            decimal payment_amount= Functions.GetAmount(GARRERIAMain, row["PAYMENT_AMOUNT_EQUIVALENT"], row["PURCHASE_EXCHANGE_RATE"]);
            decimal payment_amount_extra = Functions.GetAmountExtra(GARRERIAMain, row["purchase_currency_id"].ToString(), row["PAYMENT_AMOUNT_EQUIVALENT"], payment_amount, row["PURCHASE_EXCHANGE_RATE_EXTRA"]);

            adjustedamount = (decimal)row["PAYMENT_AMOUNT"] - payment_amount;
            adjustedamount_extra = (decimal)row["PAYMENT_AMOUNT_EXTRA"] - payment_amount_extra;

            if ((decimal)row["PAYMENT_AMOUNT_EQUIVALENT"] == (decimal)row["PURCHASE_AMOUNT_ORIG"])
            {
                adjustedamount = (decimal)row["payment_amount"] - (decimal)row["purchase_amount"];
                adjustedamount_extra = (decimal)row["payment_amount_extra"] - (decimal)row["purchase_amount_extra"];
            }           

            row["ADJUSTED_AMOUNT"] = adjustedamount;
            row["ADJUSTED_AMOUNT_EXTRA"] = adjustedamount_extra;

            row["ACCOUNT_ID_CONTRA"] = Account_ID_Contra;

            row["REMAIN_AMOUNT"] = (decimal)row["PURCHASE_AMOUNT"] + (decimal)row["ADJUSTED_AMOUNT"] - (decimal)row["PAYMENT_AMOUNT"];
            row["REMAIN_AMOUNT_ORIG"] = (decimal)row["PURCHASE_AMOUNT_ORIG"] - (decimal)row["PAYMENT_AMOUNT_EQUIVALENT"];
        }

        /// <summary>
        /// Throws MSG_INVALID_EXCHANGE_RATE for the first valid ticked row whose EXCHANGE_RATE is
        /// zero. The counter advances over every row, so the reported position is that row's index
        /// in the table.
        /// </summary>
        public void CheckPaymentValid()
        {
            int i = 0;
            foreach (DataRow row in this.Purchase_Payment.DataTable.Rows)
            {
                if (this.Purchase_Payment.IsValidRow(row) && (decimal)row["EXCHANGE_RATE"] == 0 && (short)row["TT"] == 1)
                    throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE", Purchase_Payment.TableName, "EXCHANGE_RATE", i);
                ++i;
            }
        }

        /// <summary>
        /// Single-row form; it always reports position 0 because the row's index is not looked up.
        /// </summary>
        public void CheckPaymentValid(DataRow row)
        {
            if (Purchase_Payment.IsValidRow(row) && (decimal)row["EXCHANGE_RATE"] == 0 && (short)row["TT"] == 1)
                throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE", Purchase_Payment.TableName, "EXCHANGE_RATE", 0);
        }

        /// <summary>
        /// Ticks every valid row, so FillPayment, SumPaidAmount and the rate checks then include
        /// it.
        /// </summary>
        public void CheckAll()
        {
            foreach (DataRow row in this.Purchase_Payment.DataTable.Rows)
            {
                if (this.Purchase_Payment.IsValidRow(row))
                {
                    row["TT"] = 1;
                }
            }
        }

        /// <summary>
        /// Unticks every valid row; their payment amounts are left as they are.
        /// </summary>
        public void ClearAll()
        {
            foreach (DataRow row in this.Purchase_Payment.DataTable.Rows)
            {
                if (this.Purchase_Payment.IsValidRow(row))
                {
                    row["TT"] = 0;
                }
            }
        }
        #endregion
    }
}
