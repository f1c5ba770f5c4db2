/*
 * Recomputes automatic payment allocations for purchase ledger entries of one account, with an
 * optional narrowing to one PR_DETAIL_ID. Execute loads lookup tables into a new DataSet and uses
 * PurchasePaymentManager.LedgerListing to build PAYMENT_LISTING for the current year. A first pass
 * clears the existing payments of each entry that still has an open amount or is dated on or after
 * the period start. Unless deleteonly is set, a second pass clears, checks, fills and saves
 * payments again for entries with an open amount or dated inside the period. Each entry gets its
 * own PurchasePaymentManager over a copy of the DataSet, built from a BalanceObject for balance
 * entries and from a LedgerObject for all others.
 */
using System;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccBusiness.Purchase
{
    /// <summary>
    /// Holds the arguments passed to the constructor; each call to Execute replaces mDataSet, so no
    /// data carries over between calls.
    /// </summary>
    public class PurchaseAutoPayment
    {
        private GARRERIAMain mGARRERIAMain;
        private ReportPeriod mDataPeriod;
        private string mAccountId;
        private DataSet mDataSet;
        /// <summary>
        /// Passed unchanged to LedgerListing as its organization filter.
        /// </summary>
        private string mOrganizationFilter;
        /// <summary>
        /// Empty means no partner restriction; any other value adds a PR_DETAIL_ID equality test to
        /// both row filters.
        /// </summary>
        private string mPrDetailID = string.Empty;

        public PurchaseAutoPayment(GARRERIAMain ftsmain,
            ReportPeriod period,
            string accountid,
            string organizationfilter,
            string prdetailid)
        {
            mPrDetailID = prdetailid;
            mOrganizationFilter = organizationfilter;
            this.mGARRERIAMain = ftsmain;
            this.mDataPeriod = period;
            this.mAccountId = accountid;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted DataView filter literal, for
        /// example O'Neil becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// The deleteonly flag stops after the clearing pass; the listing always covers the whole
        /// current year, while mDataPeriod only limits which rows are processed.
        /// </summary>
        public void Execute(bool deleteonly)
        {
            this.mDataSet = new DataSet();

            this.mGARRERIAMain.TableManager.LoadLocalizedTable(this.mDataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,IS_SUB_PR", "ACTIVE=1");
            // The filter "0=1" matches no rows, so DM_PR_DETAIL is loaded with its columns but
            // empty.
            this.mGARRERIAMain.TableManager.LoadLocalizedTable(this.mDataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
            this.mGARRERIAMain.TableManager.LoadLocalizedTable(this.mDataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            // The system variable is cast to bool, so it must be defined as a boolean; when true,
            // ACCOUNT_NAME combines the regular and ULS names and ids.
            if ((bool)this.mGARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
            {
                mGARRERIAMain.TableManager.LoadLocalizedTable(this.mDataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0"); 
            }
            else this.mGARRERIAMain.TableManager.LoadLocalizedTable(this.mDataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            this.mGARRERIAMain.TableManager.LoadTableByFilter(this.mDataSet, "SYS_TRAN", "ACTIVE=1");

            // Fills PAYMENT_LISTING, which both passes below read; REMAIN_AMOUNT_ORIG, TRAN_DATE,
            // account_id, account_id_contra, tran_id, pr_key_detail and PR_DETAIL_ID are expected
            // in it.
            PurchasePaymentManager.LedgerListing(this.mGARRERIAMain, this.mDataSet, this.mGARRERIAMain.DayStartOfCurrentYear, this.mGARRERIAMain.DayEndOfCurrentYear, this.mAccountId, string.Empty,mOrganizationFilter);

            DataView paymentView;
            if (mPrDetailID == string.Empty)
            {
                // Rows are sorted by TRAN_DATE ascending, so payments are cleared in date order.
                paymentView = new DataView(this.mDataSet.Tables["PAYMENT_LISTING"],
                "REMAIN_AMOUNT_ORIG > 0 or TRAN_DATE >="
                        + Functions.ParseDateFilter(this.mDataPeriod.DayStart),
                    "TRAN_DATE ASC", DataViewRowState.CurrentRows);
            }
            else {
                paymentView = new DataView(this.mDataSet.Tables["PAYMENT_LISTING"],
                "(REMAIN_AMOUNT_ORIG > 0 or TRAN_DATE >="
                        + Functions.ParseDateFilter(this.mDataPeriod.DayStart)
                        + ") AND PR_DETAIL_ID='" + EscapeFilterValue(mPrDetailID) + "'",
                    "TRAN_DATE ASC", DataViewRowState.CurrentRows);
            }

            foreach (DataRowView drv in paymentView)
            {
                DataRow row = drv.Row;
                string accountId = row["account_id"].ToString();
                string accountIdContra = row["account_id_contra"].ToString();
                string tranID = row["tran_id"].ToString();

                // Repeats the view filter in code; the casts require REMAIN_AMOUNT_ORIG and
                // TRAN_DATE to be non-null.
                if (((decimal)row["REMAIN_AMOUNT_ORIG"]) > 0 ||
                    (DateTime.Compare((DateTime)row["TRAN_DATE"], this.mDataPeriod.DayStart) >= 0))
                {
                    LedgerObject ledgerObject = null;
                    BalanceObject balanceObject = null;
                    // Only one of the two objects is non-null, depending on whether the entry is a
                    // balance entry.
                    if (tranID == TranIDType.Balance)
                    {
                        balanceObject = BalanceObject.GetBalanceObject(this.mGARRERIAMain, tranID, row["pr_key_detail"], DebitCredit.DEB);
                    }
                    else
                    {
                        ledgerObject = LedgerManager.GetLedgerObject(this.mGARRERIAMain, tranID,
                            row["pr_key_detail"],
                            accountId,
                            accountIdContra, DebitCredit.DEB);
                    }

                    // Each manager works on its own copy of the DataSet, so one entry's changes
                    // don't reach mDataSet or the next entry; this pass passes false as the third
                    // argument, and the refill pass passes true.
                    PurchasePaymentManager paymentManager = new PurchasePaymentManager(this.mGARRERIAMain,
                        this.mDataSet.Copy(), false,
                        ledgerObject,
                        balanceObject);
                    // Clears and saves only when the entry already has payment rows.
                    if (paymentManager.Purchase_Payment.DataTable.Rows.Count > 0)
                    {
                        paymentManager.ClearPayment();
                        paymentManager.UpdatePayment();
                    }
                }
            }

            if (!deleteonly)
            {

                if (mPrDetailID == string.Empty)
                {
                    // Unlike the clearing filter, this one is also bounded by the period end; for
                    // a January–March period, an April entry with nothing remaining is cleared
                    // above but not refilled here.
                    paymentView = new DataView(this.mDataSet.Tables["PAYMENT_LISTING"],
                        "REMAIN_AMOUNT_ORIG > 0 or (TRAN_DATE >="
                        + Functions.ParseDateFilter(this.mDataPeriod.DayStart)
                        + " AND TRAN_DATE <="
                        + Functions.ParseDateFilter(this.mDataPeriod.DayEnd) + ")",
                        "TRAN_DATE ASC", DataViewRowState.CurrentRows);
                }
                else {
                    paymentView = new DataView(this.mDataSet.Tables["PAYMENT_LISTING"],
                    "(REMAIN_AMOUNT_ORIG > 0 or (TRAN_DATE >="
                        + Functions.ParseDateFilter(this.mDataPeriod.DayStart)
                        + " AND TRAN_DATE <="
                        + Functions.ParseDateFilter(this.mDataPeriod.DayEnd) + ")) AND PR_DETAIL_ID='" + EscapeFilterValue(mPrDetailID) + "'",
                        "TRAN_DATE ASC", DataViewRowState.CurrentRows);
                }

                foreach (DataRowView drv in paymentView)
                {
                    DataRow row = drv.Row;
                    string accountId = row["account_id"].ToString();
                    string accountIdContra = row["account_id_contra"].ToString();
                    string tranID = row["tran_id"].ToString();

                    if (((decimal)row["REMAIN_AMOUNT_ORIG"]) > 0 ||
                        (DateTime.Compare((DateTime)row["TRAN_DATE"], this.mDataPeriod.DayStart) >= 0 &&
                        (DateTime.Compare((DateTime)row["TRAN_DATE"], this.mDataPeriod.DayEnd) <= 0)))
                    {
                        LedgerObject ledgerObject = null;
                        BalanceObject balanceObject = null;
                        if (tranID == TranIDType.Balance)
                        {
                            balanceObject = BalanceObject.GetBalanceObject(this.mGARRERIAMain, tranID, row["pr_key_detail"], DebitCredit.DEB);
                        }
                        else
                        {
                            ledgerObject = LedgerManager.GetLedgerObject(this.mGARRERIAMain, tranID,
                                row["pr_key_detail"],
                                accountId,
                                accountIdContra, DebitCredit.DEB);
                        }
                        PurchasePaymentManager paymentManager = new PurchasePaymentManager(this.mGARRERIAMain,
                            this.mDataSet.Copy(), true,
                            ledgerObject,
                            balanceObject);
                        // TT is set to 1 before the steps run in the order clear, check, fill,
                        // then update.
                        paymentManager.Purchase_Payment.SetValue("TT", 1);
                        paymentManager.ClearPayment();
                        paymentManager.CheckPaymentValid();
                        paymentManager.FillPayment();
                        paymentManager.UpdatePayment();
                    }
                }
            }
        }
    }
}
