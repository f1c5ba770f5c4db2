/*
 * Recomputes automatic payment matching for one customer account by deleting the stored payment
 * allocations of open or recent ledger entries and then, unless asked only to delete, rebuilding
 * them. Execute first loads lookup tables into one shared DataSet and has
 * SalePaymentManager.LedgerListing fill the current year's listing for the account and
 * organization filter. It then reads the PAYMENT_LISTING table in date order twice. Each row gets
 * its own SalePaymentManager built over a copy of the DataSet, so work on one row does not alter
 * the listing being iterated.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.Global;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
namespace GARRERIA.AccBusiness.Sale
{
    public class SaleAutoPayment
    {
        /// <summary>
        /// Shared application context; supplies table loading, system variables, the current year's
        /// bounds and the database.
        /// </summary>
        private GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// Only DayStart and DayEnd are read; they decide which entries are cleared and which are
        /// refilled. The listing itself always covers the whole current year.
        /// </summary>
        private ReportPeriod mDataPeriod;
        private string mAccountId;
        private DataSet mDataSet;
        private string mOrganizationFilter;
        /// <summary>
        /// Empty means every detail of the account; otherwise both passes are limited to rows whose
        /// PR_DETAIL_ID equals this value.
        /// </summary>
        string mPrDetailID = string.Empty;
        #region "Constructors"

        public SaleAutoPayment(GARRERIAMain ftsmain, ReportPeriod period, string accountid, string organizationfilter, string prdetailid)
        {
            mPrDetailID = prdetailid;
            mOrganizationFilter = organizationfilter;
            mGARRERIAMain = ftsmain;
            mDataPeriod = period;
            mAccountId = accountid;
        }

        #endregion

        public void Execute(bool deleteonly)
        {
            mDataSet = new DataSet();
            mGARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,IS_SUB_PR", "ACTIVE=1");
            // The "0=1" filter matches no rows, so only the table's columns are set up.
            mGARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
            mGARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            // The system variable chooses between the plain account name and a combined name built
            // from several name columns, returned as ACCOUNT_NAME.
            if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
            {
                mGARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                mGARRERIAMain.TableManager.LoadLocalizedTable(mDataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            }
            mGARRERIAMain.TableManager.LoadTableByFilter(mDataSet, "SYS_TRAN", "ACTIVE=1");
            // Must run after the lookup tables are loaded, because it works on the same DataSet;
            // the views below read its PAYMENT_LISTING table.
            SalePaymentManager.LedgerListing(mGARRERIAMain, mDataSet, mGARRERIAMain.DayStartOfCurrentYear, mGARRERIAMain.DayEndOfCurrentYear, mAccountId, string.Empty, mOrganizationFilter);
            DataView view;
            if (mPrDetailID == string.Empty)
            {
                // Delete pass: picks entries still carrying a remaining amount, or dated on or
                // after the period start with no upper bound, oldest first.
                view = new DataView(mDataSet.Tables["PAYMENT_LISTING"], "REMAIN_AMOUNT_ORIG > 0 or TRAN_DATE >=" + mDataPeriod.DayStart.ParseDateFilter(), "TRAN_DATE ASC", DataViewRowState.CurrentRows);
            }
            else
            {
                view = new DataView(mDataSet.Tables["PAYMENT_LISTING"], "(REMAIN_AMOUNT_ORIG > 0 or TRAN_DATE >="+mDataPeriod.DayStart.ParseDateFilter()+") AND PR_DETAIL_ID='" + mPrDetailID + "'", "TRAN_DATE ASC", DataViewRowState.CurrentRows);
            }
           
            foreach (DataRowView drview in view)
            {
                DataRow dr = drview.Row;
                string accountid = dr["account_id"].ToString();
                string accountidcontra = dr["account_id_contra"].ToString();

                string tran = dr["tran_id"].ToString();
                // Repeats the view filter against the row itself.
                if ((decimal)dr["REMAIN_AMOUNT_ORIG"] > 0 || DateTime.Compare((DateTime)dr["TRAN_DATE"], mDataPeriod.DayStart) >= 0)
                {
                    LedgerObject ledger = null;
                    BalanceObject balance = null;
                    // Balance rows are loaded as a BalanceObject and all other rows as a
                    // LedgerObject; the other reference stays null and both are passed to the
                    // manager.
                    if (tran == TranIDType.Balance)
                    {
                        balance = BalanceObject.GetBalanceObject(mGARRERIAMain, tran, dr["pr_key_detail"], DebitCredit.CRD);
                    }
                    else
                    {
                        ledger = LedgerManager.GetLedgerObject(mGARRERIAMain, tran, dr["pr_key_detail"], accountid, accountidcontra, DebitCredit.CRD);
                    }
                    // The false flag and the copied DataSet are what separate this pass from the
                    // rebuild pass, which passes true.
                    SalePaymentManager manager = new SalePaymentManager(mGARRERIAMain, mDataSet.Copy(), false, ledger, balance);                   
                    // Entries with no stored payment rows are skipped, so there is nothing to
                    // clear or save for them.
                    if (manager.Sale_Payment.DataTable.Rows.Count > 0) 
                    {
                        manager.ClearPayment();
                        try
                        {
                            manager.UpdatePayment();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                  
                }
            }

            #region "Add new"
            // With deleteonly set, the method stops after clearing, leaving entries without
            // allocations.
            if (!deleteonly)
            {
                if (mPrDetailID == string.Empty)
                {

                    // Rebuild pass: unlike the delete pass, the date branch is bounded by DayEnd,
                    // so entries after the period stay cleared unless they still have a remaining
                    // amount.
                    view = new DataView(mDataSet.Tables["PAYMENT_LISTING"], "REMAIN_AMOUNT_ORIG > 0 or (TRAN_DATE >=" + mDataPeriod.DayStart.ParseDateFilter() + " AND TRAN_DATE <=" + mDataPeriod.DayEnd.ParseDateFilter() + ")", "TRAN_DATE ASC", DataViewRowState.CurrentRows);

                }
                else
                {
                    view = new DataView(mDataSet.Tables["PAYMENT_LISTING"], "(REMAIN_AMOUNT_ORIG > 0 or (TRAN_DATE >=" + mDataPeriod.DayStart.ParseDateFilter() + " AND TRAN_DATE <=" + mDataPeriod.DayEnd.ParseDateFilter() + ")) AND PR_DETAIL_ID='" + mPrDetailID + "'", "TRAN_DATE ASC", DataViewRowState.CurrentRows);
                }
               
                foreach (DataRowView drview in view)
                {
                    DataRow dr = drview.Row;
                    string accountid = dr["account_id"].ToString();
                    string accountidcontra = dr["account_id_contra"].ToString();
                    string tran = dr["tran_id"].ToString();
                    // && binds tighter than ||, so this reads remaining > 0 || (start <= date <=
                    // end), matching the view filter. For example, a row dated after DayEnd with a
                    // remaining amount of 0 is skipped.
                    if ((decimal)dr["REMAIN_AMOUNT_ORIG"] > 0 || DateTime.Compare((DateTime)dr["TRAN_DATE"], mDataPeriod.DayStart) >= 0 && DateTime.Compare((DateTime)dr["TRAN_DATE"], mDataPeriod.DayEnd) <= 0)
                    {
                        LedgerObject ledger = null;
                        BalanceObject balance = null;
                        if (tran == TranIDType.Balance)
                        {
                            balance = BalanceObject.GetBalanceObject(mGARRERIAMain, tran, dr["pr_key_detail"], DebitCredit.CRD);
                        }
                        else
                        {
                            ledger = LedgerManager.GetLedgerObject(mGARRERIAMain, tran, dr["pr_key_detail"], accountid, accountidcontra, DebitCredit.CRD);
                        }
                        SalePaymentManager manager = new SalePaymentManager(mGARRERIAMain, mDataSet.Copy(), true, ledger, balance);
                        // Sets the TT field to 1 before the clear, check, fill and update sequence
                        // runs.
                        manager.Sale_Payment.SetValue("TT", 1);
                        manager.ClearPayment();
                        // Runs before FillPayment; the order clear, check, fill, update is kept
                        // for every row.
                        manager.CheckPaymentValid();
                        manager.FillPayment();
                        manager.UpdatePayment();
                    }
                }
            }
            #endregion
        }
    }
}
