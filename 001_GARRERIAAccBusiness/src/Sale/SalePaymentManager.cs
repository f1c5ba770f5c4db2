/*
 * Allocates one payment, taken from a ledger entry or else a balance entry, across the unpaid sale
 * rows held by a Sale_Payment table, and saves that allocation. Each constructor checks view
 * rights, stores the source objects and calls LoadData, which creates the Sale_Payment and fetches
 * unpaid sales when nothing is stored yet. FillPayment and the per-row change handlers then write
 * payment, equivalent, exchange-difference and remaining amounts into each row. UpdatePayment
 * saves those rows in a transaction and can post the summed differences to the ledger through
 * CreateLedger. The static listing methods separately build a PAYMENT_LISTING table of payment
 * lines, with their allocated and remaining amounts, from several SQL queries.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Sale
{
	/// <summary>
	/// Every private value property below reads from the LedgerObject when one is set and falls
	/// back to the BalanceObject otherwise, so one instance serves either kind of payment source.
	/// </summary>
	public class SalePaymentManager
	{
		private GARRERIAMain mGARRERIAMain;
		/// <summary>
		/// Shared DataSet that holds the Sale_Payment table and the DM_ lookup tables loaded by
		/// LoadDm; a caller can supply it through the third constructor.
		/// </summary>
		private System.Data.DataSet mDataSet;
		/// <summary>
		/// Currency id from the CURRENCY_ID_VND system variable. Rows in this sale currency convert
		/// by dividing by the row exchange rate, and all other currencies convert by multiplying.
		/// </summary>
		private string mCurrencyIdVND = string.Empty;
		private string mMainCurrencyId = string.Empty;
		private string mSecondCurrencyId = string.Empty;
		private LedgerObject mLedgerObject;
		private BalanceObject mBalanceObject;
		private Sale_Payment mSale_Payment;
		/// <summary>
		/// When true, ClearPayment also resets the row exchange rate of rows whose sale currency
		/// differs from the payment currency.
		/// </summary>
		public bool mAutoPayment = false;
		/// <summary>
		/// Controls whether LoadData fetches unpaid sales when the Sale_Payment table comes back
		/// empty; it defaults to true for the first constructor.
		/// </summary>
		private bool mLoadUnpaidData = true;

		/// <summary>
		/// LoadData runs before the three currency fields are read, so nothing in LoadData may
		/// depend on them. It relies on the ledger and balance objects, which are already stored at
		/// that point.
		/// </summary>
		public SalePaymentManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, LedgerObject ledgerobject, BalanceObject balanceobject)
		{
			this.GARRERIAMain = ftsmain;
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_PAYMENT, DataAction.ViewAction, string.Empty);
			this.mLedgerObject = ledgerobject;
			this.mBalanceObject = balanceobject;

			this.LoadData();
			this.mCurrencyIdVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
			this.mMainCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
			this.mSecondCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString();
		}
        /// <summary>
        /// Same as the first constructor, except that the caller chooses whether unpaid sales are
        /// fetched when no saved payment rows exist.
        /// </summary>
        public SalePaymentManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, LedgerObject ledgerobject, BalanceObject balanceobject,bool loadunpaiddata)
        {
            this.mLoadUnpaidData = loadunpaiddata;
            this.GARRERIAMain = ftsmain;
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_PAYMENT, DataAction.ViewAction, string.Empty);
            this.mLedgerObject = ledgerobject;
            this.mBalanceObject = balanceobject;

            this.LoadData();
            this.mCurrencyIdVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
            this.mMainCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
            this.mSecondCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString();
        }
        /// <summary>
        /// The supplied DataSet is stored before LoadData runs, so LoadData keeps it instead of
        /// creating a new one, and LoadDm skips any lookup table that is already in it.
        /// </summary>
        public SalePaymentManager(GARRERIAMain ftsmain, DataSet ds, bool loadunpaiddata,LedgerObject ledgerobject, BalanceObject balanceobject)
        {
            this.mLoadUnpaidData = loadunpaiddata;
            this.mDataSet = ds;
            this.GARRERIAMain = ftsmain;
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_PAYMENT, DataAction.ViewAction, string.Empty);
            this.mLedgerObject = ledgerobject;
            this.mBalanceObject = balanceobject;

            this.LoadData();
            this.mCurrencyIdVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
            this.mMainCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
            this.mSecondCurrencyId = GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString();
        }
		public System.Data.DataSet DataSet
		{
			get { return mDataSet; }
			set { mDataSet = value; }
		}

		public GARRERIAMain GARRERIAMain
		{
			get { return mGARRERIAMain; }
			set { mGARRERIAMain = value; }
		}

		public Sale_Payment Sale_Payment
		{
			get { return mSale_Payment; }
			set { mSale_Payment = value; }
		}

		/// <summary>
		/// The ledger entry wins over the balance entry. When neither is set, the result is empty
		/// and Sale_Payment is created with no transaction id.
		/// </summary>
		private string Tran_ID
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Tran_ID;
				}
				else if (mBalanceObject != null)
				{
					return mBalanceObject.Tran_ID;
				}
				else
					return string.Empty;
			}
		}
		
		private string Organization_ID
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Organization_ID;
				}
				else if (mBalanceObject != null)
				{
					return mBalanceObject.Organization_ID;
				}
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// Key of the paying detail line. It is written into each row's pr_key_payment column and
		/// used by CreateLedger as the key of the generated entries, so it ties saved allocations
		/// to their payment.
		/// </summary>
		private Guid Pr_Key_Detail
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Pr_Key_Detail;
				}
				else if (mBalanceObject != null)
				{
					return mBalanceObject.Pr_Key_Detail;
				}
				else
				{
					return Guid.Empty;
				}
			}
		}

		/// <summary>
		/// There is no null check on the balance object here, so at least one of the two source
		/// objects must be set before any amount is read.
		/// </summary>
		private decimal Amount_Orig
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Amount_Orig;
				}
				else
					return mBalanceObject.Amount_Orig;
			}
		}

		private decimal Amount
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Amount;
				}
				else
					return mBalanceObject.Amount;
			}
		}

		private decimal Amount_Extra
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Amount_Extra;
				}
				else
					return mBalanceObject.Amount_Extra;
			}
		}

		private string Account_ID
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Account_ID;
				}
				else if (mBalanceObject != null)
				{
					return mBalanceObject.Account_ID;
				}
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// Only a ledger entry has a contra account; a balance source yields an empty string, which
		/// is then written into each row's ACCOUNT_ID_CONTRA.
		/// </summary>
		private string Account_ID_Contra
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Account_ID_Contra;
				}
				else
					return string.Empty;
			}
		}

		private string Pr_Detail_ID
		{
			get
			{
				if (LedgerObject != null)
				{
					return LedgerObject.Pr_Detail_ID;
				}
				else
					return mBalanceObject.Pr_Detail_ID;
			}
		}

		private DateTime Tran_Date
		{
			get
			{
				if (this.LedgerObject != null)
				{
					return LedgerObject.Tran_Date;
				}
				else
					return mBalanceObject.Tran_Date;
			}
		}

		private string Currency_ID
		{
			get
			{
				if (this.LedgerObject != null)
				{
					return LedgerObject.Currency_ID;
				}
				else
					return mBalanceObject.Currency_ID;
			}
		}

		private string Job_ID
		{
			get
			{
				if (this.LedgerObject != null)
				{
					return LedgerObject.Job_ID;
				}
				else
					return mBalanceObject.Job_ID;
			}
		}

		/// <summary>
		/// When the payment currency equals the main currency, the rate is forced to 1 whatever the
		/// source stores. Otherwise a ledger entry supplies its stored rate and a balance entry
		/// computes one through GetExchange_Rate.
		/// </summary>
		private decimal Exchange_Rate
		{
			get
			{
				if (this.LedgerObject != null)
				{
					if (this.Currency_ID == mGARRERIAMain.MainCurrency)
					{
						return decimal.One;
					}
					else
						return LedgerObject.Exchange_Rate;
				}
				else
				{
                    if (this.Currency_ID == mGARRERIAMain.MainCurrency)
					{
						return decimal.One;
					}
					else
						return mBalanceObject.GetExchange_Rate(mGARRERIAMain);
				}
			}
		}

		private decimal Exchange_Rate_Extra
		{
			get
			{
				if (this.LedgerObject != null)
				{
					return LedgerObject.Exchange_Rate_Extra;
				}
				else
					return mBalanceObject.GetExchange_Rate_Extra(mGARRERIAMain);
			}
		}

		/// <summary>
		/// Setting a new ledger entry rebinds the existing Sale_Payment to that entry's Tran_ID and
		/// Pr_Key_Detail. Setting null, or setting before Sale_Payment exists, only replaces the
		/// field and leaves the table bound to the previous values.
		/// </summary>
		public LedgerObject LedgerObject
		{
			get { return mLedgerObject; }
			set 
			{
				this.GARRERIAMain.ExceptionManager.LogError("1");
				mLedgerObject = value;
				this.GARRERIAMain.ExceptionManager.LogError("2");
				if (mLedgerObject != null && this.Sale_Payment != null)
				{
					this.GARRERIAMain.ExceptionManager.LogError("3");
					string tran_id = mLedgerObject.Tran_ID;
					this.GARRERIAMain.ExceptionManager.LogError("4");
					object pr_key = mLedgerObject.Pr_Key_Detail;
					this.GARRERIAMain.ExceptionManager.LogError("5");
					this.Sale_Payment.SetParameters(tran_id, pr_key);
				}
			} 
		}

		/// <summary>
		/// Builds the Sale_Payment for the current transaction, detail key and account. Stored
		/// payment rows are the Sale_Payment's concern; this method only adds unpaid sales when
		/// none came back and loading is enabled.
		/// </summary>
		private void LoadData()
		{
			if (this.mDataSet == null)
			{
				this.mDataSet = new System.Data.DataSet();
			}

			this.Sale_Payment = new Sale_Payment(this.GARRERIAMain, this.mDataSet, this.Tran_ID, this.Pr_Key_Detail, this.Account_ID);
            // A non-empty table means an allocation already exists for this payment, so unpaid
            // sales are fetched only for a new one and existing rows are not duplicated.
            if ((mLoadUnpaidData) && (0 == this.Sale_Payment.DataTable.Rows.Count))
			{
				// Without a source object there is no account, partner or currency to search by,
				// so the table is left empty.
				if (this.LedgerObject != null || this.mBalanceObject != null)
				{
					this.LoadDm();
					// The empty string is passed for the third filter argument. The payment's own
					// currency, exchange rate and date are passed so the unpaid rows can be valued
					// against this payment.
					this.Sale_Payment.GetUnpaidSale(this.Account_ID, this.Pr_Detail_ID, string.Empty, this.Currency_ID, this.Exchange_Rate, this.Tran_Date);
				}
			}
		}

		/// <summary>
		/// Each lookup table is loaded only when the DataSet lacks it, so a DataSet shared between
		/// managers is not reloaded. CreateLedger later reads DM_ORGANIZATION and DM_ACCOUNT from
		/// this DataSet.
		/// </summary>
		private void LoadDm()
		{
			if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,IS_SUB_PR", "ACTIVE=1");
			}
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The 0=1 filter matches no row, so only the columns of DM_PR_DETAIL are set up
                // here.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // The SHOW_ACCOUNT_ID_NAME_ULS system variable selects an ACCOUNT_NAME column
                // built from both name fields and ACCOUNT_ID_ULS. Both branches keep the same
                // column list otherwise, and only active leaf accounts (IS_PARENT=0) are loaded.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                }
                else
                {
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                }
            }

			if (this.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
			{
				this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "SYS_TRAN", "ACTIVE=1");
			}
		}

		/// <summary>
		/// Spreads the whole payment over the checked rows, oldest sale first, until it is used up.
		/// Example: a payment of 100 against converted sales of 60 and 70 gives 60 to the first
		/// row; 40 is left, and the second row gets 40 as a partial payment.
		/// </summary>
		public void FillPayment()
		{
			decimal payment_amount_orig = this.Amount_Orig;
			decimal payment_amount = this.Amount;
			decimal payment_amount_extra = this.Amount_Extra;

			// For a payment in the main currency, the original amount is taken to be the booked
			// amount, so both counters fall by the same figures in the loop.
			if (this.Currency_ID == GARRERIAMain.MainCurrency)
			{
				payment_amount_orig = payment_amount;
			}
			// The TT=1 filter restricts the view to rows the user has checked, and the sort on
			// SALE_TRAN_DATE decides which sales are paid first.
			DataView dv = new DataView(this.mSale_Payment.DataTable, "TT=1", "SALE_TRAN_DATE", DataViewRowState.CurrentRows);
			foreach (DataRowView rowv in dv)
			{
                if (mSale_Payment.IsValidRow(rowv.Row))
                {
                    // The loop stops once the original amount is used up. Rows after that point
                    // keep whatever payment values they already had.
                    if (payment_amount_orig != 0)
                    {
                        this.FillPayment(rowv.Row, payment_amount_orig, payment_amount, payment_amount_extra);
                        // The remaining amounts are reduced by what the private overload actually
                        // wrote, which can be less than offered when the sale is smaller than the
                        // payment.
                        payment_amount_orig = payment_amount_orig - (decimal)rowv.Row["PAYMENT_AMOUNT_ORIG"];
                        payment_amount = payment_amount - (decimal)rowv.Row["PAYMENT_AMOUNT"];
                        payment_amount_extra = payment_amount_extra - (decimal)rowv.Row["PAYMENT_AMOUNT_EXTRA"];
                    }
                    else
                        break;
                }
			}
        }

		/// <summary>
		/// Writes one row's share of the payment. The sale's original amount is first converted
		/// into the payment currency and compared with the amount still available, and that
		/// comparison picks the branch. The method ends by computing exchange differences and
		/// remaining amounts.
		/// </summary>
		private void FillPayment(DataRow row, decimal amount_orig, decimal amount, decimal amount_extra)
		{
			int decimalamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decimalorigamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

			row["pr_key_payment"] = this.Pr_Key_Detail;
			row["tran_id"] = this.Tran_ID;

			decimal sale_amount_converted = 0;
			// A zero exchange_rate makes the division throw, so rows need a non-zero rate before
			// they reach here. Example: sale_amount_orig 1000 in the mCurrencyIdVND currency at
			// rate 25 converts to 40.
			if (row["sale_currency_id"].ToString() == this.mCurrencyIdVND)
			{
				sale_amount_converted = Functions.Round((decimal)row["sale_amount_orig"] / (decimal)row["exchange_rate"], decimalamount);
			}
			else
			{
				sale_amount_converted = Functions.Round((decimal)row["sale_amount_orig"] * (decimal)row["exchange_rate"], decimalorigamount);
			}

			// Only one of the three comparisons can hold, because sale_amount_converted and
			// amount_orig do not change between them.
			if (sale_amount_converted == amount_orig)
			{
				row["payment_amount_orig"] = amount_orig;
				row["payment_amount"] = amount;
				row["payment_amount_extra"] = amount_extra;
				row["payment_amount_equivalent"] = row["sale_amount_orig"];
			}
			// The sale exceeds what is left, so the row is paid only partly. Continuing the
			// example with 30 left: payment_amount_orig 30, and the equivalent is 30 × 25 = 750 of
			// the sale's 1000, leaving 250 open.
			if (sale_amount_converted > amount_orig)
			{
				row["payment_amount_orig"] = amount_orig;
				row["payment_amount"] = GARRERIA.Base.Utilities.Functions.GetAmount(this.GARRERIAMain, amount_orig, this.Exchange_Rate);
				row["payment_amount_extra"] = GARRERIA.Base.Utilities.Functions.GetAmountExtra(this.GARRERIAMain, row["sale_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], this.Exchange_Rate_Extra);
				if (row["sale_currency_id"].ToString() == this.mCurrencyIdVND)
				{
					row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] * (decimal)row["exchange_rate"], decimalamount);
				}
				else
				{
					row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] / (decimal)row["exchange_rate"], decimalorigamount);
				}
			}
			// The sale is smaller than what is left, so it is paid in full at its converted value:
			// with 50 left the row takes 40, and the equivalent is the full sale_amount_orig of
			// 1000.
			if (sale_amount_converted < amount_orig)
			{
				row["payment_amount_orig"] = sale_amount_converted;
				row["payment_amount"] = GARRERIA.Base.Utilities.Functions.GetAmount(this.GARRERIAMain, sale_amount_converted, this.Exchange_Rate);
				row["payment_amount_extra"] = GARRERIA.Base.Utilities.Functions.GetAmountExtra(this.GARRERIAMain, row["sale_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], this.Exchange_Rate_Extra);
				row["payment_amount_equivalent"] = row["sale_amount_orig"];
			}

			// The adjustment is the exchange difference: the booked payment amount minus the same
			// equivalent valued at the sale's own exchange rates.
			decimal adjust = 0, adjust_extra = 0;
			decimal payment_amount_equivalent_extra = Functions.GetAmount(this.GARRERIAMain, row["PAYMENT_AMOUNT_EQUIVALENT"], row["SALE_EXCHANGE_RATE"]);
			decimal const_amount_extra = Functions.GetAmountExtra(this.GARRERIAMain, row["sale_currency_id"].ToString(), row["PAYMENT_AMOUNT_EQUIVALENT"], payment_amount_equivalent_extra, row["SALE_EXCHANGE_RATE_EXTRA"]);
			adjust = (decimal)row["PAYMENT_AMOUNT"] - payment_amount_equivalent_extra;
			adjust_extra = (decimal)row["PAYMENT_AMOUNT_EXTRA"] - const_amount_extra;
			// For a fully paid sale, the difference is taken straight from the stored sale
			// amounts. This leaves no rounding remainder on the row, and REMAIN_AMOUNT then comes
			// out as exactly zero.
			if ((decimal)row["PAYMENT_AMOUNT_EQUIVALENT"] == (decimal)row["SALE_AMOUNT_ORIG"])
			{
				adjust = (decimal)row["payment_amount"] - (decimal)row["sale_amount"];
				adjust_extra = (decimal)row["payment_amount_extra"] - (decimal)row["sale_amount_extra"];
			}
			row["ADJUSTED_AMOUNT"] = adjust;
			row["ADJUSTED_AMOUNT_EXTRA"] = adjust_extra;
			row["ACCOUNT_ID_CONTRA"] = this.Account_ID_Contra;
			// Example: sale_amount 1000, payment_amount 1020 and adjusted 20 give a REMAIN_AMOUNT
			// of 1000 + 20 − 1020 = 0.
			row["REMAIN_AMOUNT"] = (decimal)row["SALE_AMOUNT"] + (decimal)row["ADJUSTED_AMOUNT"] - (decimal)row["PAYMENT_AMOUNT"];
			row["REMAIN_AMOUNT_ORIG"] = (decimal)row["SALE_AMOUNT_ORIG"] - (decimal)row["PAYMENT_AMOUNT_EQUIVALENT"];
		}

		/// <summary>
		/// Saves the allocation in a transaction the method owns. In local mode it opens a
		/// connection and begins a DbTransaction; otherwise it uses DbMain's online transaction,
		/// and tran stays null when passed on.
		/// </summary>
		public void UpdatePayment()
		{
			DbTransaction tran = null;
			try
			{
                using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
				{
                    if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {    
					    conn.Open();
					    tran = conn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }

					// Unpaid rows are deleted and pending edits ended before saving, so only
					// allocated rows are written, and CreateLedger sums only rows that still
					// exist.
					mSale_Payment.DeleteUnpaidData();
					mSale_Payment.EndEdit();

					// Exchange-difference entries are posted only when the
					// CREATE_EXCHANGE_RATE_REALIZATION system variable is true. They run before
					// UpdateData, inside the same transaction.
					if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("CREATE_EXCHANGE_RATE_REALIZATION"))
					{
						CreateLedger(tran);
					}

					mSale_Payment.UpdateData(tran);

                    if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {  
					    tran.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }
				}
			}
			catch (System.Exception)
			{
				// Rollback errors are swallowed so that the bare throw below rethrows the original
				// exception with its stack trace intact.
				try
				{
                    if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.Local)
                    {
					    tran.Rollback();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.RollbackTransaction(GARRERIAMain.DbMain.CurrentTransaction);
                    }
				}
				catch (System.Exception)
				{ }
				throw;
			}
		}

        /// <summary>
        /// Overload for a caller that owns the transaction and commits or rolls it back. Unlike the
        /// parameterless overload, it calls CreateLedger without checking the
        /// CREATE_EXCHANGE_RATE_REALIZATION system variable.
        /// </summary>
        public void UpdatePayment(DbTransaction tran)
        {
            mSale_Payment.DeleteUnpaidData();
            mSale_Payment.EndEdit();

            CreateLedger(tran);

            mSale_Payment.UpdateData(tran);
        }

		/// <summary>
		/// Posts the summed exchange differences of all rows as one pair of ledger entries, keyed
		/// by the TRAN_ID_CLTG transaction id and this payment's Pr_Key_Detail. Any earlier pair
		/// with that key is removed first, so repeated saves replace entries instead of adding
		/// more.
		/// </summary>
		private void CreateLedger(DbTransaction tran)
		{
			LedgerManager mLedgerManager = new LedgerManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], null, DataSet.Tables["DM_ACCOUNT"]);
			string tran_idauto = mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTG").ToString();
			string account_id_credit = mGARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_INCOME").ToString();
			string account_id_debet = mGARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_EXPENSE").ToString();
			// If either the income or the expense account system variable is empty, no entries are
			// removed or created.
			if (account_id_debet == string.Empty || account_id_credit == string.Empty) return;

			mLedgerManager.RemoveAll(tran_idauto, Pr_Key_Detail, tran);

			// A single template is filled in and changed between the two Add calls. Copy() gives
			// each entry its own object so the second change does not alter the first.
			LedgerObject clgo_new = new LedgerObject();

			clgo_new.Pr_Key = Pr_Key_Detail;
			clgo_new.Pr_Key_Detail = Pr_Key_Detail;
			clgo_new.Tran_ID = tran_idauto;
			clgo_new.Organization_ID = Organization_ID;
			clgo_new.Tran_Date = Tran_Date;
			if (LedgerObject != null)
			{
				clgo_new.Tran_No = LedgerObject.Tran_No;
			}
			else
			{
				clgo_new.Tran_No = string.Empty;
			}

			clgo_new.Contract_No = string.Empty;
			clgo_new.Contract_Date = DateTime.Today;
			clgo_new.Vat_Tran_No = string.Empty;
			clgo_new.Vat_Tran_Date = DateTime.Today;
			clgo_new.Vat_Tran_Serie = string.Empty;
			clgo_new.Payment_Method_Id = string.Empty;
			clgo_new.Payment_Term_Id = string.Empty;
			clgo_new.Payment_Date = DateTime.Today;
			clgo_new.Contact_Person = string.Empty;
			clgo_new.Address = string.Empty;
			clgo_new.Comments = string.Empty;
			clgo_new.Description = this.GARRERIAMain.MsgManager.Localize("MSG_CTU_CLTG");
			clgo_new.Description_Uls = this.GARRERIAMain.MsgManager.Localize("MSG_CTU_CLTG");
			// The differences are already in booked currency, so both rates are 1 and the original
			// amounts stay zero.
			clgo_new.Exchange_Rate = decimal.One;
			clgo_new.Exchange_Rate_Extra = decimal.One;
			clgo_new.Pr_Detail_ID = this.Pr_Detail_ID;
			clgo_new.Expense_ID = string.Empty;
			clgo_new.Job_ID = this.Job_ID;
			clgo_new.Item_ID = string.Empty;
			clgo_new.Quantity = decimal.Zero;
			clgo_new.Unit_Price = decimal.Zero;
			clgo_new.Unit_Price_Orig = decimal.Zero;
			clgo_new.Amount = decimal.Zero;
			clgo_new.Amount_Orig = decimal.Zero;
			clgo_new.Amount_Extra = decimal.Zero;

			// Deleted rows are skipped because reading their columns would throw. Currency_ID ends
			// up as the sale currency of the last row read.
			foreach (DataRow row in this.Sale_Payment.DataTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					clgo_new.Currency_ID = row["SALE_CURRENCY_ID"].ToString();
					clgo_new.Amount += (decimal)row["ADJUSTED_AMOUNT"];
					clgo_new.Amount_Extra += (decimal)row["ADJUSTED_AMOUNT_EXTRA"];
				}
			}

			// Example: adjustments of −5 and −3 sum to −8. The sign is flipped to 8, the payment
			// account is credited against the expense account, and the expense account is debited.
			if (clgo_new.Amount < 0)
			{
                clgo_new.Amount = clgo_new.Amount * (-1);
                clgo_new.Amount_Extra = clgo_new.Amount_Extra * (-1);
                clgo_new.Debit_Credit = GARRERIA.ShareBusiness.Acc.DebitCredit.CRD;
                clgo_new.Account_ID = Account_ID;
				clgo_new.Account_ID_Contra = account_id_debet;
                mLedgerManager.Add(clgo_new.Copy());

                clgo_new.Debit_Credit = GARRERIA.ShareBusiness.Acc.DebitCredit.DEB;
				clgo_new.Account_ID = account_id_debet;
				clgo_new.Account_ID_Contra = this.Account_ID;
                mLedgerManager.Add(clgo_new.Copy());
				mLedgerManager.Update(tran);
            }
            else if (clgo_new.Amount != 0)
            {
                clgo_new.Debit_Credit = GARRERIA.ShareBusiness.Acc.DebitCredit.DEB;
                clgo_new.Account_ID = Account_ID;
                clgo_new.Account_ID_Contra = account_id_credit;
                mLedgerManager.Add(clgo_new.Copy());

                clgo_new.Debit_Credit = GARRERIA.ShareBusiness.Acc.DebitCredit.CRD;
                clgo_new.Account_ID = account_id_credit;
                clgo_new.Account_ID_Contra = Account_ID;
                mLedgerManager.Add(clgo_new.Copy());
                mLedgerManager.Update(tran);
            }
        }

		/// <summary>
		/// Resets the amounts of every valid row and leaves the TT selection untouched, so
		/// FillPayment can be run again from a clean state.
		/// </summary>
		public void ClearPayment()
		{
			foreach (DataRow row in mSale_Payment.DataTable.Rows)
			{
				if (this.mSale_Payment.IsValidRow(row))
				{
					row["PAYMENT_AMOUNT"] = 0;
					row["PAYMENT_AMOUNT_ORIG"] = 0;
					row["PAYMENT_AMOUNT_EXTRA"] = 0;
					row["PAYMENT_AMOUNT_EQUIVALENT"] = 0;
					row["ADJUSTED_AMOUNT"] = 0;
					row["ADJUSTED_AMOUNT_EXTRA"] = 0;
                    // A sale in the payment's own currency needs no conversion, so its rate is set
                    // to 1.
                    if (row["SALE_CURRENCY_ID"].ToString() == Currency_ID)
                    {
                        row["exchange_rate"] = 1;
                    }
                    else if (mAutoPayment)
                    {
                        // Exchange_Rate is 1 for a main-currency payment. In that case, or
                        // whenever the payment's rate is 1, the row falls back to the sale's own
                        // rate.
                        if (Exchange_Rate != 1)
                        {
                            row["exchange_rate"] = Exchange_Rate;
                        }
                        else
                        {                         
                            row["exchange_rate"] = row["SALE_EXCHANGE_RATE"];
                        }
                    }
					row.EndEdit();
				}
			}
		}

		/// <summary>
		/// Replaces every row with a fresh unpaid-sale query for the current source. Unlike
		/// LoadData, it does not call LoadDm, so the lookup tables must already be present.
		/// </summary>
		public void ReLoadUnpaidData()
		{
			this.Sale_Payment.DeleteAll();
			this.Sale_Payment.GetUnpaidSale(this.Account_ID, this.Pr_Detail_ID, string.Empty, this.Currency_ID, this.Exchange_Rate, this.Tran_Date);
		}

		/// <summary>
		/// The 1=0 condition returns no rows, so only the PAYMENT_LISTING columns are created. The
		/// AMOUNT_ORIG * 0 expressions give PAYMENT_AMOUNT_ORIG and REMAIN_AMOUNT_ORIG the numeric
		/// type of AMOUNT_ORIG.
		/// </summary>
		public static void LedgerListingEmpty(GARRERIAMain ftsmain, DataSet ds)
		{
			string sql = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG, AMOUNT_ORIG * 0 as REMAIN_AMOUNT_ORIG  FROM LEDGER";
            sql += "  WHERE 1=0";
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");
        }
		/// <summary>
		/// The PR_PAYMENT_DETAIL system variable chooses the listing. The summary variant receives
		/// neither prdetailid nor organizationfilter and builds its own organization filter.
		/// </summary>
		public static void LedgerListing(GARRERIAMain ftsmain, DataSet ds, DateTime daystart, DateTime dayend, string accountid, string prdetailid, string organizationfilter)
		{
			if ((bool)ftsmain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
			{
                SalePaymentManager.LedgerListingDetail(ftsmain, ds, daystart, dayend, accountid, prdetailid, organizationfilter);
            }
			else
			{
				SalePaymentManager.LedgerListingSum(ftsmain, ds, daystart, dayend, accountid);
			}
		}
		/// <summary>
		/// Builds PAYMENT_LISTING by loading several queries into the same table and then grouping
		/// them. Credit-side rows add AMOUNT and AMOUNT_ORIG with zero payment, and allocation rows
		/// add PAYMENT_AMOUNT_ORIG with zero amounts. Grouping then sums both kinds per payment
		/// line.
		/// </summary>
		private static void LedgerListingSum(GARRERIAMain ftsmain, DataSet ds, DateTime daystart, DateTime dayend, string accountid)
		{
			if (accountid == null)
			{
				accountid = string.Empty;
			}

			// The table is cleared so the loads below start empty. The computed column is removed
			// because it is added again at the end, and Columns.Remove throws when the column is
			// absent.
			if (ds.Tables["PAYMENT_LISTING"] != null)
			{
				ds.Tables["PAYMENT_LISTING"].Clear();
                ds.Tables["PAYMENT_LISTING"].Columns.Remove("REMAIN_AMOUNT_ORIG");
			}

			string whereclause = "";
			// PAYMENT_FOR_SUB_ORGANIZATION selects the organization filter. When false, the filter
			// is a list of the sub-PR child organizations of the user's organization.
			if ((bool)ftsmain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
			{
				whereclause = Dm_Organization.GetOrganizationFilter(ftsmain, ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"));
			}
			else
			{
				whereclause = "ORGANIZATION_ID in " + Functions.PopulateString(Dm_Organization.GetSubPRChildOrganizationList(ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"), ftsmain.UserInfo.OrganizationID));
			}

			string sql = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM LEDGER";
			// Booked credit lines on payment accounts (receivable or other current asset) for the
			// given account and date range. Lines of the TRAN_ID_CLTG exchange-difference
			// transaction are excluded so they do not appear as payments.
			sql += "  WHERE IS_BOOKED=1 AND ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_RECEIVABLE + "','" + AccountType.OTHER_CURRENT_ASSET + "')) AND DEBIT_CREDIT = '" + DebitCredit.CRD + "' and TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + whereclause + " and LEDGER.ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT") + " and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend);
			DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));
			ftsmain.DbMain.AddInParameter(command, "ACCOUNT", DbType.String, accountid);

			ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");

			// Amounts already allocated through SALE_PAYMENT to those ledger lines. The ledger is
			// grouped by its key columns so each payment line joins once, and AMOUNT and
			// AMOUNT_ORIG are zeroed so that grouping adds only PAYMENT_AMOUNT_ORIG.
			sql = "select SALE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_CTU,SALE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_DETAIL, SALE_PAYMENT.TRAN_ID,LEDGER1.ORGANIZATION_ID, LEDGER1.TRAN_NO,LEDGER1.TRAN_DATE, LEDGER1.DESCRIPTION, LEDGER1.ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,LEDGER1.PR_DETAIL_ID,LEDGER1.CURRENCY_ID, AMOUNT_ORIG * 0 AS AMOUNT, AMOUNT_ORIG * 0 AS AMOUNT_ORIG, PAYMENT_AMOUNT_ORIG AS PAYMENT_AMOUNT_ORIG ";
			sql += " FROM SALE_PAYMENT, (SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG ";
			sql += "FROM LEDGER  GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID)";
			sql += " LEDGER1 WHERE SALE_PAYMENT.TRAN_ID=LEDGER1.TRAN_ID AND SALE_PAYMENT.PR_KEY_PAYMENT =  LEDGER1.PR_KEY_DETAIL ";
			// The organization filter is qualified with LEDGER1 because the join exposes the
			// column from more than one source.
			sql += "AND LEDGER1.DEBIT_CREDIT='" + DebitCredit.CRD + "' AND IS_BOOKED=1 and ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT") + " AND ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_RECEIVABLE + "','" + AccountType.OTHER_CURRENT_ASSET + "')) and LEDGER1.TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + whereclause.Replace("ORGANIZATION_ID", "LEDGER1.ORGANIZATION_ID") + " and LEDGER1.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER1.TRAN_DATE <= " + Functions.ParseDate(dayend);
			command = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(command, "ACCOUNT", DbType.String, accountid);
			ftsmain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));

			ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");

			// Sale payment vouchers of the given account that have no matching LEDGER line yet, so
			// payments not yet posted still appear, with nothing allocated.
			sql = "select PR_KEY as PR_KEY_CTU, PR_KEY AS PR_KEY_DETAIL, TRAN_ID, ORGANIZATION_ID, TRAN_NO,TRAN_DATE, ACCOUNT_ID_CREDIT AS ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA,PR_DETAIL_ID_CREDIT AS PR_DETAIL_ID,CURRENCY_ID, AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG*0 AS PAYMENT_AMOUNT_ORIG FROM VOUCHER_VIEW WHERE TRAN_ID='" + TranIDType.SalePayment + "' and VOUCHER_VIEW.ACCOUNT_ID_CREDIT=" + ftsmain.BuildParameterName("ACCOUNT") + " AND ACCOUNT_ID_CREDIT IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_RECEIVABLE + "','" + AccountType.OTHER_CURRENT_ASSET + "')) and " + whereclause + " and VOUCHER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and VOUCHER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend);
			sql += " AND NOT EXISTS(SELECT 'TREU' FROM LEDGER WHERE LEDGER.TRAN_ID=VOUCHER_VIEW.TRAN_ID AND LEDGER.PR_KEY=VOUCHER_VIEW.PR_KEY_CTU AND LEDGER.PR_KEY_DETAIL=VOUCHER_VIEW.PR_KEY) and VOUCHER_VIEW.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and VOUCHER_VIEW.TRAN_DATE <= " + Functions.ParseDate(dayend);
			command = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(command, "ACCOUNT", DbType.String, accountid);

			ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");

			// Only a listing that starts on the first day of the current year adds opening
			// balances, which come from PAYMENT_BALANCE_VIEW rows dated within the preceding year
			// up to that day.
			if (DateTime.Compare(daystart, ftsmain.DayStartOfCurrentYear) == 0)
			{
				sql = "select PR_KEY_DETAIL AS PR_KEY_CTU, PR_KEY_DETAIL, TRAN_ID, ORGANIZATION_ID,'' as TRAN_NO,TRAN_DATE, '' as DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA, PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM PAYMENT_BALANCE_VIEW";
				sql += "  WHERE ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_RECEIVABLE + "','" + AccountType.OTHER_CURRENT_ASSET + "')) AND DEBIT_CREDIT = '" + DebitCredit.CRD + "' and " + whereclause + " and ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT") + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1));
				command = ftsmain.DbMain.GetSqlStringCommand(sql);
				ftsmain.DbMain.AddInParameter(command, "ACCOUNT", DbType.String, accountid);
				ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");

				// Allocations made against those opening balances are counted only when the paying
				// debit entry in LEDGER_PAYMENT falls inside the listed period for the same
				// account.
				sql = "select SALE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_CTU,SALE_PAYMENT.PR_KEY_PAYMENT AS PR_KEY_DETAIL, SALE_PAYMENT.TRAN_ID, PAYMENT_BALANCE_VIEW.ORGANIZATION_ID,'' AS TRAN_NO,PAYMENT_BALANCE_VIEW.TRAN_DATE, '' AS DESCRIPTION, PAYMENT_BALANCE_VIEW.ACCOUNT_ID, '' AS ACCOUNT_ID_CONTRA,PAYMENT_BALANCE_VIEW.PR_DETAIL_ID,PAYMENT_BALANCE_VIEW.CURRENCY_ID, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG * 0 AS AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG * 0 AS AMOUNT_ORIG, PAYMENT_AMOUNT_ORIG AS PAYMENT_AMOUNT_ORIG ";
				sql += " FROM PAYMENT_BALANCE_VIEW, SALE_PAYMENT WHERE PAYMENT_BALANCE_VIEW.ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_RECEIVABLE + "','" + AccountType.OTHER_CURRENT_ASSET + "')) AND SALE_PAYMENT.TRAN_ID=PAYMENT_BALANCE_VIEW.TRAN_ID AND SALE_PAYMENT.PR_KEY_PAYMENT =  PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL ";
				sql += "AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='" + DebitCredit.CRD + "' and " + whereclause.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") + " and PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT") + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1));
				sql += " and exists(select 'treu' from LEDGER_PAYMENT WHERE   LEDGER_PAYMENT.PR_KEY=SALE_PAYMENT.FR_KEY AND LEDGER_PAYMENT.DEBIT_CREDIT='DEB'";
				sql += "  AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(daystart) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(dayend) + " and " + whereclause.Replace("ORGANIZATION_ID", "LEDGER_PAYMENT.ORGANIZATION_ID") + " and LEDGER_PAYMENT.ACCOUNT_ID=" + ftsmain.BuildParameterName("ACCOUNT") + ")";
				command = ftsmain.DbMain.GetSqlStringCommand(sql);
				ftsmain.DbMain.AddInParameter(command, "ACCOUNT", DbType.String, accountid);
				ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");
			}

			// Grouping sums the amount columns per payment line. Example: a ledger row with
			// AMOUNT_ORIG 500 and an allocation row with PAYMENT_AMOUNT_ORIG 200 for the same key
			// become one row showing 500 and 200.
			Functions.GroupTableAllowZero(ds, "PAYMENT_LISTING", "PAYMENT_LISTING", "PR_KEY_CTU, PR_KEY_DETAIL,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA,PR_DETAIL_ID", "AMOUNT,AMOUNT_ORIG,PAYMENT_AMOUNT_ORIG");

            // The expression column derives the remainder from the grouped values, so in the
            // example above REMAIN_AMOUNT_ORIG is 500 − 200 = 300.
            DataColumn amount_orig_remain_column = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"),"AMOUNT_ORIG-PAYMENT_AMOUNT_ORIG");
            ds.Tables["PAYMENT_LISTING"].Columns.Add(amount_orig_remain_column);
		}

		/// <summary>
		/// Adds only the parameters whose names LedgerListingDetail puts into its SQL, so the two
		/// conditions must stay the same. The trailing % turns the account into a prefix match: 131
		/// becomes 131% and matches 1311 or 1312.
		/// </summary>
		private static void AddListingParameters(GARRERIAMain ftsmain, DbCommand command, string accountid, string prdetailid)
		{
			if (accountid != string.Empty)
			{
				ftsmain.DbMain.AddInParameter(command, "ACCOUNT_PREFIX", DbType.String, accountid + "%");
			}
			if (prdetailid != string.Empty)
			{
				ftsmain.DbMain.AddInParameter(command, "PR_DETAIL", DbType.String, prdetailid ?? string.Empty);
			}
		}

		/// <summary>
		/// Detail listing over LEDGER_PAYMENT, with optional account-prefix and partner filters. It
		/// follows the same load-then-group pattern as the summary listing.
		/// </summary>
		private static void LedgerListingDetail(GARRERIAMain ftsmain, DataSet ds, DateTime daystart, DateTime dayend, string accountid, string prdetailid, string organizationfilterpara)
        {
            if (ds.Tables["PAYMENT_LISTING"] != null)
            {
                ds.Tables["PAYMENT_LISTING"].Clear();
                // The computed column is removed only when it is present, so this variant also
                // accepts a table that lacks it.
                if (ds.Tables["PAYMENT_LISTING"].Columns["REMAIN_AMOUNT_ORIG"] != null)
                {
                    ds.Tables["PAYMENT_LISTING"].Columns.Remove("REMAIN_AMOUNT_ORIG");
                }
            }

            // A caller-supplied organization filter is used as it is. Only an empty one is
            // replaced by the filter built from the system variable.
            string whereclause = organizationfilterpara;
            if (whereclause == string.Empty)
            {
                if ((bool)ftsmain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
                {
                    whereclause = Dm_Organization.GetOrganizationFilter(ftsmain, ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"));
                }
                else
                {
                    whereclause = "ORGANIZATION_ID in " + Functions.PopulateString(Dm_Organization.GetSubPRChildOrganizationList(ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_SUB_PR", "ACTIVE=1"), ftsmain.UserInfo.OrganizationID));
                }
            }

            string account_id;
            // Without an account prefix, the listing covers every payment account of the
            // receivable and other-current-asset types.
            if (accountid != string.Empty)
            {
                account_id = "ACCOUNT_ID LIKE " + ftsmain.BuildParameterName("ACCOUNT_PREFIX");
            }
            else
            {
                account_id = "ACCOUNT_ID IN (select ACCOUNT_ID FROM DM_ACCOUNT WHERE IS_PAYMENT=1 AND ACCOUNT_TYPE_ID IN ('" + AccountType.ACCOUNT_RECEIVABLE + "','" + AccountType.OTHER_CURRENT_ASSET + "'))";
            }

            string prdetail_id;
            if (prdetailid != string.Empty)
            {
                prdetail_id = "PR_DETAIL_ID = " + ftsmain.BuildParameterName("PR_DETAIL");
            }
            else
            {
                // A condition that is always true keeps the AND chain valid when no partner is
                // given.
                prdetail_id = " 1 = 1 ";
            }

            string sql = string.Empty;
            sql = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM LEDGER_PAYMENT";
            sql += "  WHERE IS_BOOKED=1 AND " + account_id + " AND " + prdetail_id + " AND DEBIT_CREDIT = '" + DebitCredit.CRD + "' AND TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + whereclause + " and LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(dayend);
            DbCommand command = ftsmain.DbMain.GetSqlStringCommand(sql);
            AddListingParameters(ftsmain, command, accountid, prdetailid);
            ftsmain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));

            ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");

            // Allocations from SALE_PAYMENT matched to their LEDGER_PAYMENT line by transaction id
            // and detail key. AMOUNT and AMOUNT_ORIG are zeroed so only the allocated original
            // amount is added by grouping.
            sql = "select LEDGER_PAYMENT.PR_KEY_DETAIL as PR_KEY_CTU,LEDGER_PAYMENT.PR_KEY_DETAIL, LEDGER_PAYMENT.ORGANIZATION_ID,LEDGER_PAYMENT.TRAN_ID, LEDGER_PAYMENT.TRAN_NO,LEDGER_PAYMENT.TRAN_DATE,LEDGER_PAYMENT.DESCRIPTION, LEDGER_PAYMENT.ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,LEDGER_PAYMENT.PR_DETAIL_ID,LEDGER_PAYMENT.CURRENCY_ID,LEDGER_PAYMENT.AMOUNT * 0 AS AMOUNT, LEDGER_PAYMENT.AMOUNT_ORIG * 0 AS AMOUNT_ORIG, SALE_PAYMENT.PAYMENT_AMOUNT_ORIG  as PAYMENT_AMOUNT_ORIG ";
            sql += " FROM LEDGER_PAYMENT,SALE_PAYMENT ";
            sql += " WHERE LEDGER_PAYMENT.PR_KEY_DETAIL=SALE_PAYMENT.PR_KEY_PAYMENT AND LEDGER_PAYMENT.TRAN_ID=SALE_PAYMENT.TRAN_ID AND " + account_id + " AND " + prdetail_id + " AND DEBIT_CREDIT = '" + DebitCredit.CRD + "' AND LEDGER_PAYMENT.TRAN_ID <> " + ftsmain.BuildParameterName("TRAN_ID") + " and " + whereclause + " and LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(dayend);
            command = ftsmain.DbMain.GetSqlStringCommand(sql);
            AddListingParameters(ftsmain, command, accountid, prdetailid);
            ftsmain.DbMain.AddInParameter(command, "TRAN_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("TRAN_ID_CLTG"));

            ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");

            if (DateTime.Compare(daystart, ftsmain.DayStartOfCurrentYear) == 0)
            {
                sql = "select PR_KEY_DETAIL as PR_KEY_CTU,PR_KEY_DETAIL, ORGANIZATION_ID,TRAN_ID, TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PR_DETAIL_ID,CURRENCY_ID,AMOUNT, AMOUNT_ORIG, AMOUNT_ORIG * 0 as PAYMENT_AMOUNT_ORIG  FROM PAYMENT_BALANCE_VIEW";
                sql += "  WHERE " + account_id + " AND " + prdetail_id + " AND DEBIT_CREDIT = '" + DebitCredit.CRD + "' and " + whereclause + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1));
                command = ftsmain.DbMain.GetSqlStringCommand(sql);
                AddListingParameters(ftsmain, command, accountid, prdetailid);
                ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");

                sql = "select PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL as PR_KEY_CTU,PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL, PAYMENT_BALANCE_VIEW.ORGANIZATION_ID,PAYMENT_BALANCE_VIEW.TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO,PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.DESCRIPTION, PAYMENT_BALANCE_VIEW.ACCOUNT_ID, '' as ACCOUNT_ID_CONTRA,PAYMENT_BALANCE_VIEW.PR_DETAIL_ID,PAYMENT_BALANCE_VIEW.CURRENCY_ID,PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG * 0 AS AMOUNT_ORIG, SALE_PAYMENT.PAYMENT_AMOUNT_ORIG  as PAYMENT_AMOUNT_ORIG ";
                sql += " FROM PAYMENT_BALANCE_VIEW,SALE_PAYMENT,LEDGER_PAYMENT ";
                // The column names in the account, partner and organization conditions are
                // qualified with each table name through Replace, because three tables in this
                // join share them.
                sql += "  WHERE PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL=SALE_PAYMENT.PR_KEY_PAYMENT AND PAYMENT_BALANCE_VIEW.TRAN_ID=SALE_PAYMENT.TRAN_ID AND " + account_id.Replace("ACCOUNT_ID", "PAYMENT_BALANCE_VIEW.ACCOUNT_ID") + " AND " + prdetail_id.Replace("PR_DETAIL_ID", "PAYMENT_BALANCE_VIEW.PR_DETAIL_ID") + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = '" + DebitCredit.CRD + "' and " + whereclause.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " and PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1)) + " AND LEDGER_PAYMENT.PR_KEY_DETAIL=SALE_PAYMENT.FR_KEY AND LEDGER_PAYMENT.DEBIT_CREDIT='DEB' ";
                // The allocating debit entry must lie between the start of the current year and
                // dayend for its allocation to count against an opening balance.
                sql += " AND " + account_id.Replace("ACCOUNT_ID", "LEDGER_PAYMENT.ACCOUNT_ID") + " AND " + prdetail_id.Replace("PR_DETAIL_ID", "LEDGER_PAYMENT.PR_DETAIL_ID") + " and " + whereclause.Replace("ORGANIZATION_ID", "LEDGER_PAYMENT.ORGANIZATION_ID") + " AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(dayend);
                command = ftsmain.DbMain.GetSqlStringCommand(sql);
                AddListingParameters(ftsmain, command, accountid, prdetailid);
                ftsmain.DbMain.LoadDataSet(command, ds, "PAYMENT_LISTING");
            }

            Functions.GroupTableAllowZero(ds, "PAYMENT_LISTING", "PAYMENT_LISTING", "PR_KEY_CTU, PR_KEY_DETAIL,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION, ACCOUNT_ID,ACCOUNT_ID_CONTRA,PR_DETAIL_ID", "AMOUNT,AMOUNT_ORIG,PAYMENT_AMOUNT_ORIG");

            DataColumn amount_orig_remain_column = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"), "AMOUNT_ORIG-PAYMENT_AMOUNT_ORIG");
            ds.Tables["PAYMENT_LISTING"].Columns.Add(amount_orig_remain_column);
        }

        /// <summary>
        /// Total booked payment over the valid checked rows. TT is read as a short, so that column
        /// must be Int16.
        /// </summary>
        public decimal SumPaidAmount()
        {
            decimal sum = 0;
            foreach (DataRow row in mSale_Payment.DataTable.Rows)
            {
                if ((this.mSale_Payment.IsValidRow(row)) && (short)row["TT"] == 1)
                {
                    sum += (decimal)row["PAYMENT_AMOUNT"];
                }
            }
            return sum;
        }

		/// <summary>
		/// Handles an edit of PAYMENT_AMOUNT_ORIG. The rate is validated first, then the booked
		/// amount is derived at the payment's exchange rate, and the extra amount, equivalent,
		/// exchange difference and remainders follow with the same formulas as FillPayment.
		/// </summary>
		public void PaymentAmountOrigChanged(DataRow row)
		{
			CheckPaymentValid(row);

			int decimalamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decimalorigamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

			row["pr_key_payment"] = this.Pr_Key_Detail;
			row["tran_id"] = this.Tran_ID;

			decimal payment_amount_orig = (decimal)row["PAYMENT_AMOUNT_ORIG"];
			row["payment_amount"] = GARRERIA.Base.Utilities.Functions.GetAmount(this.GARRERIAMain, payment_amount_orig, this.Exchange_Rate);
			row["payment_amount_extra"] = GARRERIA.Base.Utilities.Functions.GetAmountExtra(this.GARRERIAMain, row["sale_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], this.Exchange_Rate_Extra);
			// The conversion here is the inverse of the one in FillPayment: mCurrencyIdVND rows
			// multiply by the row rate. Example: 30 at rate 25 gives an equivalent of 750 of the
			// sale's original amount.
			if (row["sale_currency_id"].ToString() == this.mCurrencyIdVND)
			{
				row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] * (decimal)row["exchange_rate"], decimalamount);
			}
			else
			{
				row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] / (decimal)row["exchange_rate"], decimalorigamount);
			}

			decimal adjust = 0, adjust_extra = 0;
			decimal payment_amount_equivalent_extra = Functions.GetAmount(this.GARRERIAMain, row["PAYMENT_AMOUNT_EQUIVALENT"], row["SALE_EXCHANGE_RATE"]);
			decimal const_amount_extra = Functions.GetAmountExtra(this.GARRERIAMain, row["sale_currency_id"].ToString(), row["PAYMENT_AMOUNT_EQUIVALENT"], payment_amount_equivalent_extra, row["SALE_EXCHANGE_RATE_EXTRA"]);
			adjust = (decimal)row["PAYMENT_AMOUNT"] - payment_amount_equivalent_extra;
			adjust_extra = (decimal)row["PAYMENT_AMOUNT_EXTRA"] - const_amount_extra;
			// A row whose equivalent equals its full sale amount takes the difference from the
			// stored sale amounts, as in FillPayment, so it closes with no remainder.
			if ((decimal)row["PAYMENT_AMOUNT_EQUIVALENT"] == (decimal)row["SALE_AMOUNT_ORIG"])
			{
				adjust = (decimal)row["payment_amount"] - (decimal)row["sale_amount"];
				adjust_extra = (decimal)row["payment_amount_extra"] - (decimal)row["sale_amount_extra"];
			}
			row["ADJUSTED_AMOUNT"] = adjust;
			row["ADJUSTED_AMOUNT_EXTRA"] = adjust_extra;
			row["ACCOUNT_ID_CONTRA"] = this.Account_ID_Contra;
			row["REMAIN_AMOUNT"] = (decimal)row["SALE_AMOUNT"] + (decimal)row["ADJUSTED_AMOUNT"] - (decimal)row["PAYMENT_AMOUNT"];
			row["REMAIN_AMOUNT_ORIG"] = (decimal)row["SALE_AMOUNT_ORIG"] - (decimal)row["PAYMENT_AMOUNT_EQUIVALENT"];
        }
        /// <summary>
        /// Handles an edit of PAYMENT_AMOUNT. The entered booked amount and the current original
        /// amount are both kept, and only the extra amount, equivalent, exchange difference and
        /// remainders are derived from them.
        /// </summary>
        public void PaymentAmountChanged(DataRow row)
        {
			CheckPaymentValid(row);

			int decimalamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int decimalorigamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

			row["pr_key_payment"] = this.Pr_Key_Detail;
			row["tran_id"] = this.Tran_ID;

            row["payment_amount_extra"] = GARRERIA.Base.Utilities.Functions.GetAmountExtra(this.GARRERIAMain, row["sale_currency_id"].ToString(), row["payment_amount_orig"], row["payment_amount"], this.Exchange_Rate_Extra);
            if (row["sale_currency_id"].ToString() == this.mCurrencyIdVND)
            {
                row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] * (decimal)row["exchange_rate"], decimalamount);
            }
            else
            {
                row["payment_amount_equivalent"] = Functions.Round((decimal)row["payment_amount_orig"] / (decimal)row["exchange_rate"], decimalorigamount);
            }
			decimal adjust = 0, adjust_extra = 0;
			decimal payment_amount_equivalent_extra = Functions.GetAmount(this.GARRERIAMain, row["PAYMENT_AMOUNT_EQUIVALENT"], row["SALE_EXCHANGE_RATE"]);
			decimal const_amount_extra = Functions.GetAmountExtra(this.GARRERIAMain, row["sale_currency_id"].ToString(), row["PAYMENT_AMOUNT_EQUIVALENT"], payment_amount_equivalent_extra, row["SALE_EXCHANGE_RATE_EXTRA"]);
			adjust = (decimal)row["PAYMENT_AMOUNT"] - payment_amount_equivalent_extra;
			adjust_extra = (decimal)row["PAYMENT_AMOUNT_EXTRA"] - const_amount_extra;
			if ((decimal)row["PAYMENT_AMOUNT_EQUIVALENT"] == (decimal)row["SALE_AMOUNT_ORIG"])
			{
				adjust = (decimal)row["payment_amount"] - (decimal)row["sale_amount"];
				adjust_extra = (decimal)row["payment_amount_extra"] - (decimal)row["sale_amount_extra"];
			}
			row["ADJUSTED_AMOUNT"] = adjust;
			row["ADJUSTED_AMOUNT_EXTRA"] = adjust_extra;
			row["ACCOUNT_ID_CONTRA"] = this.Account_ID_Contra;
			row["REMAIN_AMOUNT"] = (decimal)row["SALE_AMOUNT"] + (decimal)row["ADJUSTED_AMOUNT"] - (decimal)row["PAYMENT_AMOUNT"];
			row["REMAIN_AMOUNT_ORIG"] = (decimal)row["SALE_AMOUNT_ORIG"] - (decimal)row["PAYMENT_AMOUNT_EQUIVALENT"];
        }
        /// <summary>
        /// Throws on the first valid checked row whose exchange rate is zero, because such a row
        /// would make the conversions divide by zero. The reported index counts every row in the
        /// table, including rows that are not valid.
        /// </summary>
        public void CheckPaymentValid()
        {
            int rowcnt = 0;
            foreach (DataRow row in this.Sale_Payment.DataTable.Rows)
            {
                if ((this.Sale_Payment.IsValidRow(row)) &&(decimal)row["EXCHANGE_RATE"] == 0 && (short)row["TT"] == 1)
                {
                    throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE", this.Sale_Payment.TableName, "EXCHANGE_RATE", rowcnt);
                }
                rowcnt++;
            }
        }

		/// <summary>
		/// Single-row form used by the change handlers. It always reports index 0, because the
		/// row's position is not known here.
		/// </summary>
		public void CheckPaymentValid(DataRow row)
		{
			if ((this.Sale_Payment.IsValidRow(row))   && (decimal)row["EXCHANGE_RATE"] == 0 && (short)row["TT"] == 1)
			{
				throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE", this.Sale_Payment.TableName, "EXCHANGE_RATE", 0);
			}
		}
        /// <summary>
        /// Marks every valid row as selected. TT drives which rows FillPayment fills and which rows
        /// SumPaidAmount adds.
        /// </summary>
        public void CheckAll()
        {
            foreach (DataRow row in this.Sale_Payment.DataTable.Rows)
            {
                if (this.Sale_Payment.IsValidRow(row))
                {
                    row["TT"] = 1;
                }
            }
        }

		/// <summary>
		/// Clears the selection of every valid row. Payment amounts already written stay in place
		/// until ClearPayment resets them.
		/// </summary>
		public void ClearAll()
		{
			foreach (DataRow row in this.Sale_Payment.DataTable.Rows)
			{
                if (this.Sale_Payment.IsValidRow(row))
				{
					row["TT"] = 0;
				}
			}
		}
    }
}
