/*
 * Builds and edits the debt lines that one payment voucher detail can settle. SetParameter reads
 * the payment-account setup for an account and debit/credit side. QueryData then sums open
 * balances from LEDGER, PAYMENT_BALANCE_VIEW and PAYMENT_LEDGER into one candidate row per group
 * of mFieldList. PaymentFIFO or PaymentRatio spread a paid amount over the ticked rows, and
 * ClearPayment resets them. Each row keeps PENDING columns (the open debt at load), allocated
 * AMOUNT/GOODS/VAT values in both currencies, POLICY_DEBT values in the units of the pending
 * originals, and REMAIN values equal to pending minus allocated. SetParameter must run before
 * QueryData, AddNew and the allocation methods, because all of them read the key, side, account
 * and dimension flags it stores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Voucher
{
    /// <summary>
    /// A Voucher_Payment can hold rows for several detail keys, for example after LoadDataByFrkey.
    /// The SetParameter values are single fields, though, so QueryData, AddNew and the allocation
    /// methods work on one detail key and side at a time. Calling SetParameter again switches the
    /// instance to another detail.
    /// </summary>
    [Serializable]
    public class Voucher_Payment : ObjectBase
    {
        /// <summary>
        /// Detail key whose payment rows are worked on. AddNew stamps it into FR_KEY, and QueryData
        /// deletes and rebuilds the rows carrying it. It is also written into the SQL clause that
        /// leaves the current posting out of the balance queries.
        /// </summary>
        private Guid mFr_key = Guid.Empty;
        private DateTime mEndDate = DateTime.Today;
        /// <summary>
        /// Side being settled, compared against each row's DEBIT_CREDIT. The LEDGER and
        /// PAYMENT_BALANCE_VIEW queries filter on this side.
        /// </summary>
        private string mDebitCredit;
        /// <summary>
        /// Opposite side derived from mDebitCredit by SetParameter. Only the PAYMENT_LEDGER query
        /// uses it, to fetch payments already made against the debt.
        /// </summary>
        private string mContraDebitCredit;
        /// <summary>
        /// Transaction ID that, together with mFr_key, excludes the voucher's own postings, so
        /// reopening a voucher does not count its own payment as settled debt.
        /// </summary>
        private string mTranID = string.Empty;
        /// <summary>
        /// Account chosen by the caller. It is used only to find the DM_PAYMENT_ACCOUNT row; the
        /// balance queries filter on mDesAccountID instead.
        /// </summary>
        private string mAccountID = string.Empty;
        /// <summary>
        /// SOURCE_ACCOUNT_ID from the setup row, bound as the account_id parameter of all three
        /// balance queries.
        /// </summary>
        private string mDesAccountID = string.Empty;
        /// <summary>
        /// Payment currency. A row whose POLICY_DEBT_CURRENCY_ID equals it gets exchange rate 1.
        /// Comparing it with CURRENCY_ID_VND also picks the rounding precision for allocated
        /// amounts.
        /// </summary>
        private string mCurrencyID = string.Empty;
        /// <summary>
        /// These five dimension values are bound as query parameters and checked for emptiness only
        /// when the matching mIs... flag is set.
        /// </summary>
        private string mPrDetailID = string.Empty;
        private string mDepartmentID = string.Empty;
        private string mDealerID = string.Empty;
        private string mInsuranceSourceID = string.Empty;
        private string mOrganizationID = string.Empty;
        private string mEmployeeID = string.Empty;
        /// <summary>
        /// Comma-separated column list used both as the SELECT and the GROUP BY of the balance
        /// queries. It starts as FIELD_LIST from the setup row and may be extended with dimension
        /// columns. QueryData copies a column from the grouped result into a new row only when it
        /// appears in this list.
        /// </summary>
        private string mFieldList = string.Empty;
        private string mFieldList1 = string.Empty;
        /// <summary>
        /// When set, allocation splits each payment into goods and VAT parts in proportion to the
        /// pending goods and VAT. Otherwise the whole amount counts as goods.
        /// </summary>
        private bool mIsByTax = false;
        /// <summary>
        /// These flags default to true, but a successful SetParameter overwrites all of them from
        /// the setup row. Each flag decides both whether its SQL filter is added and whether
        /// AddQueryParameters binds its parameter.
        /// </summary>
        private bool mIsPrDetail = true;
        private bool mIsDepartment = true;
        private bool mIsInsuranceSource = true;
        private bool mIsEmployee = true;
        private bool mIsDealer = true;
        /// <summary>
        /// Supplies the DM_ORGANIZATION table that Dm_Organization.GetOrganizationFilter turns into
        /// the organization clause of each balance query.
        /// </summary>
        private VoucherManager mVoucherManager = null;

        /// <summary>
        /// Both constructors store the manager and build FieldCollection. Neither sets the query
        /// parameters, so SetParameter is still needed before QueryData or AddNew.
        /// </summary>
        public Voucher_Payment(GARRERIAMain esoftmain, DataSet ds, VoucherManager voucherManager)
            : base(esoftmain, ds, "Voucher_Payment", true)
        {
            mVoucherManager = voucherManager;
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet overload, but no existing DataSet is handed to the base class.
        /// </summary>
        public Voucher_Payment(GARRERIAMain esoftmain, VoucherManager voucherManager)
            : base(esoftmain, "Voucher_Payment")
        {
            mVoucherManager = voucherManager;
            LoadFields();
        }

        /// <summary>
        /// Returns the field list after SetParameter has appended any required dimension columns,
        /// not the raw FIELD_LIST. It stays empty until SetParameter succeeds.
        /// </summary>
        public string GroupFieldList
        {
            get
            {
                return mFieldList;
            }
        }

        /// <summary>
        /// False until a SetParameter call finds a setup row whose IS_BY_TAX is 1.
        /// </summary>
        public bool IsByTax
        {
            get
            {
                return mIsByTax;
            }
        }

        /// <summary>
        /// Stores the detail key, side and filter values, then loads the setup row for the account
        /// and side. The flags and the field list come from that row. It throws
        /// MSG_INVALID_PAYMENT_ACCOUNT when no row matches; the plain fields are already
        /// overwritten by then, while the flags keep their earlier values.
        /// </summary>
        public void SetParameter(string debitcredit, Guid frkey, DateTime todate, string tranid, string organizationid, string accountid,
                                 string currencyid, string prdetailid, string departmentid, string dealerid, string insurancesourceid,
                                 string employeeid)
        {
            mDebitCredit = debitcredit;
            mFr_key = frkey;
            mEndDate = todate;
            mTranID = tranid;

            mAccountID = accountid;
            mCurrencyID = currencyid;
            mPrDetailID = prdetailid;
            mDepartmentID = departmentid;
            mDealerID = dealerid;
            mInsuranceSourceID = insurancesourceid;
            mOrganizationID = organizationid;
            mEmployeeID = employeeid;

            // Any side value other than DebitCredit.DEB maps the contra side to DEB, so only DEB
            // yields CRD.
            if (mDebitCredit == DebitCredit.DEB)
            {
                mContraDebitCredit = DebitCredit.CRD;
            }
            else
            {
                mContraDebitCredit = DebitCredit.DEB;
            }

            // Single quotes in the account ID are doubled so the value stays inside the filter's
            // string literal. A null account ID becomes an empty string.
            DataTable theDmPaymentAccount = GARRERIAMain.TableManager.LoadTableWithFilter("DM_PAYMENT_ACCOUNT", "ACCOUNT_ID='" + (mAccountID ?? string.Empty).Replace("'", "''") + "' AND DEBIT_CREDIT='" + mDebitCredit + "'");
            if (theDmPaymentAccount.Rows.Count > 0)
            {
                // Only the first matching setup row is read, so duplicate setups for the same
                // account and side are ignored.
                mDesAccountID = theDmPaymentAccount.Rows[0]["SOURCE_ACCOUNT_ID"].ToString();
                mFieldList = theDmPaymentAccount.Rows[0]["FIELD_LIST"].ToString();
                // These setup flags are unboxed as short, so the columns must hold a short value.
                // Exactly 1 means true and any other number means false.
                mIsPrDetail = ((short)theDmPaymentAccount.Rows[0]["IS_PR_DETAIL"] == 1 ? true : false);
                mIsDepartment = ((short)theDmPaymentAccount.Rows[0]["IS_DEPARTMENT"] == 1 ? true : false);
                mIsInsuranceSource = ((short)theDmPaymentAccount.Rows[0]["IS_INSURANCE_SOURCE"] == 1 ? true : false);
                mIsEmployee = ((short)theDmPaymentAccount.Rows[0]["IS_EMPLOYEE"] == 1 ? true : false);
                mIsDealer = ((short)theDmPaymentAccount.Rows[0]["IS_DEALER"] == 1 ? true : false);
                mIsByTax = ((short)theDmPaymentAccount.Rows[0]["IS_BY_TAX"] == 1 ? true : false);

                // Each enabled dimension is appended once, if absent, so the balance queries group
                // by it and its filter matches a selected column. For example, FIELD_LIST
                // "POLICY_NO,CLAIM_NO" with only IS_DEPARTMENT set becomes
                // "POLICY_NO,CLAIM_NO,DEPARTMENT_ID". PR_DETAIL_ID is never appended here, even
                // when mIsPrDetail is set.
                if (mIsDepartment && !Functions.InListAbsolute("DEPARTMENT_ID", mFieldList))
                {
                    mFieldList += ",DEPARTMENT_ID";
                }

                if (mIsDealer && !Functions.InListAbsolute("DEALER_ID", mFieldList))
                {
                    mFieldList += ",DEALER_ID";
                }

                if (mIsInsuranceSource && !Functions.InListAbsolute("INSURANCE_SOURCE_ID", mFieldList))
                {
                    mFieldList += ",INSURANCE_SOURCE_ID";
                }

                if (mIsEmployee && !Functions.InListAbsolute("EMPLOYEE_ID", mFieldList))
                {
                    mFieldList += ",EMPLOYEE_ID";
                }
            }
            else
            {
                throw new GARRERIAException("MSG_INVALID_PAYMENT_ACCOUNT");
            }
        }

        /// <summary>
        /// Declares the persisted columns through FieldManager, then the working columns the base
        /// class should not persist. Every column written by QueryData and the allocation methods
        /// must appear here.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // PR_KEY is the only field added with the true flag; all the others pass false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBIT_CREDIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PAYMENT", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CLAIM_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEBT_PAYMENT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GOODS_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GOODS_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_GOODS_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_GOODS_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_GOODS_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_PURCHASE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_FIXED_EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERIE_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POLICY_DEBT_COMMISSION_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PENDING_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PENDING_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PENDING_GOODS_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PENDING_GOODS_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PENDING_VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PENDING_VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_GOODS_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_GOODS_AMOUNT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_VAT_TAX_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));

            // VAT is built directly as a FieldInfo rather than fetched from FieldManager for this
            // table.
            FieldCollection.Add(new FieldInfo("VAT", DbType.String, false, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEALER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_DATE", DbType.Date, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELEASE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LICENSE_PLATE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAMAGE_DATE", DbType.Date, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSURANCE_SOURCE_ID", DbType.String, false));

            // These twelve PENDING and REMAIN working columns are produced by the AMOUNT * 0
            // expressions in the load queries. They are listed here so they stay out of the
            // persisted field set.
            ExcludedFieldList = "PENDING_AMOUNT,PENDING_AMOUNT_ORIG,PENDING_GOODS_AMOUNT,PENDING_GOODS_AMOUNT_ORIG,PENDING_VAT_TAX_AMOUNT,PENDING_VAT_TAX_AMOUNT_ORIG,REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_GOODS_AMOUNT,REMAIN_GOODS_AMOUNT_ORIG,REMAIN_VAT_TAX_AMOUNT,REMAIN_VAT_TAX_AMOUNT_ORIG";
        } 

        /// <summary>
        /// Loads every payment row whose FR_KEY is the PR_KEY of a VOUCHER_DETAIL row belonging to
        /// the given voucher key. The result can therefore hold rows for several detail lines.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            // AMOUNT * 0 gives each working column AMOUNT's numeric type with value zero, so the
            // PENDING and REMAIN columns exist as decimals before any allocation writes to them.
            string theSql = "select " + TableNameOrig + ".*," + 
                                        " AMOUNT * 0 PENDING_AMOUNT,AMOUNT * 0 PENDING_AMOUNT_ORIG,AMOUNT * 0 PENDING_GOODS_AMOUNT,AMOUNT * 0 PENDING_GOODS_AMOUNT_ORIG,AMOUNT * 0 PENDING_VAT_TAX_AMOUNT,AMOUNT * 0 PENDING_VAT_TAX_AMOUNT_ORIG,AMOUNT * 0 REMAIN_AMOUNT,AMOUNT * 0 REMAIN_AMOUNT_ORIG,AMOUNT * 0 REMAIN_GOODS_AMOUNT,AMOUNT * 0 REMAIN_GOODS_AMOUNT_ORIG,AMOUNT * 0 REMAIN_VAT_TAX_AMOUNT,AMOUNT * 0 REMAIN_VAT_TAX_AMOUNT_ORIG" +
                                        " From Voucher_Payment where exists(select 'true' from VOUCHER_DETAIL WHERE VOUCHER_DETAIL.PR_KEY=VOUCHER_PAYMENT.FR_KEY AND VOUCHER_DETAIL.fr_key=" + GARRERIAMain.BuildParameterName("fr_key") + ")";
            DbCommand theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(theSql);
            GARRERIAMain.DbMain.AddInParameter(theCommand, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(theCommand);
        }

        /// <summary>
        /// The 1=0 condition returns no rows, only the table shape, including the twelve working
        /// columns, for a new voucher.
        /// </summary>
        public override void LoadEmptyData()
        {
            string theSql = "select " + TableNameOrig + ".*," +
                                        " AMOUNT * 0 PENDING_AMOUNT,AMOUNT * 0 PENDING_AMOUNT_ORIG,AMOUNT * 0 PENDING_GOODS_AMOUNT,AMOUNT * 0 PENDING_GOODS_AMOUNT_ORIG,AMOUNT * 0 PENDING_VAT_TAX_AMOUNT,AMOUNT * 0 PENDING_VAT_TAX_AMOUNT_ORIG,AMOUNT * 0 REMAIN_AMOUNT,AMOUNT * 0 REMAIN_AMOUNT_ORIG,AMOUNT * 0 REMAIN_GOODS_AMOUNT,AMOUNT * 0 REMAIN_GOODS_AMOUNT_ORIG,AMOUNT * 0 REMAIN_VAT_TAX_AMOUNT,AMOUNT * 0 REMAIN_VAT_TAX_AMOUNT_ORIG" +
                                        " From Voucher_Payment where 1=0";
            DbCommand theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(theSql);
            LoadDataByCommand(theCommand);
        } 

        /// <summary>
        /// Counts the current rows that match a DataView filter expression and that IsValidRow
        /// accepts. An empty condition counts all current rows that pass IsValidRow.
        /// </summary>
        public int CountValidRow(string condition)
        {
            DataView theView = new DataView(DataTable, condition, string.Empty, DataViewRowState.CurrentRows);
            int theResult = 0;
            foreach (DataRowView theRowView in theView)
            {
                if (IsValidRow(theRowView.Row))
                {
                    theResult++;
                }
            }
            return theResult;
        }

        /// <summary>
        /// Stamps each new row with the detail key and side from SetParameter. QueryData and the
        /// allocation methods select rows by exactly these two values.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow theNewRow = base.AddNew();

            theNewRow["FR_KEY"] = mFr_key;
            theNewRow["DEBIT_CREDIT"] = mDebitCredit; 

            return theNewRow;
        }

        /// <summary>
        /// Binds parameters under the same conditions QueryData uses to add placeholders, so every
        /// query gets a matching parameter set. The side is passed in rather than read from
        /// mDebitCredit so the PAYMENT_LEDGER query can bind the contra side.
        /// </summary>
        private void AddQueryParameters(DbCommand command, string debitcredit)
        {
            GARRERIAMain.DbMain.AddInParameter(command, "debit_credit", DbType.String, debitcredit ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(command, "account_id", DbType.String, mDesAccountID ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, mTranID ?? string.Empty);

            if (mIsPrDetail)
            {
                GARRERIAMain.DbMain.AddInParameter(command, "pr_detail_id", DbType.String, mPrDetailID ?? string.Empty);
            }

            if (mIsDepartment)
            {
                GARRERIAMain.DbMain.AddInParameter(command, "department_id", DbType.String, mDepartmentID ?? string.Empty);
            }

            if (mIsInsuranceSource)
            {
                GARRERIAMain.DbMain.AddInParameter(command, "insurance_source_id", DbType.String, mInsuranceSourceID ?? string.Empty);
            }

            // The dealer parameter is bound only when a dealer is given, mirroring QueryData,
            // where an empty dealer ID means no dealer filter.
            if (mIsDealer && mDealerID != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(command, "dealer_id", DbType.String, mDealerID ?? string.Empty);
            }

            if (mIsEmployee)
            {
                GARRERIAMain.DbMain.AddInParameter(command, "employee_id", DbType.String, mEmployeeID ?? string.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the candidate debt rows for the current detail and side. Three grouped queries
        /// fill one "PS" table: current-year LEDGER postings, PAYMENT_BALANCE_VIEW balances dated
        /// from a year before the start of the current year up to that start, and current-year
        /// PAYMENT_LEDGER payments negated on the contra side. The sums are then collapsed per
        /// group, and each group with a positive original amount becomes a new unticked row.
        /// </summary>
        public void QueryData()
        {
            DataSet theDS = new DataSet();

            // The final clause drops only postings that carry both this transaction ID and this
            // detail key, so the voucher's own lines do not count as open debt or as payments.
            string theSql = "select " + mFieldList + ",SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG " +
                            " from LEDGER WHERE DEBIT_CREDIT=" + GARRERIAMain.BuildParameterName("debit_credit") + " " +
                            " AND ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("account_id") +
                            " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, mVoucherManager.GetDm("DM_ORGANIZATION"), mOrganizationID) +
                            " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                            " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                            " AND (TRAN_ID <> " + GARRERIAMain.BuildParameterName("tran_id") + " OR PR_KEY_DETAIL <> '" + mFr_key + "')";

            // A dimension that the setup requires must have a value. The SQL is extended first,
            // but the exception fires before any query runs.
            if (mIsPrDetail)
            {
                theSql += " AND PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("pr_detail_id");
                if (mPrDetailID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_PR_DETAIL_ID");
                }
            }

            if (mIsDepartment)
            {
                theSql += " AND DEPARTMENT_ID=" + GARRERIAMain.BuildParameterName("department_id");
                if (mDepartmentID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_DEPARTMENT_ID");
                }
            }

            if (mIsInsuranceSource)
            {
                theSql += " AND INSURANCE_SOURCE_ID=" + GARRERIAMain.BuildParameterName("insurance_source_id");
                if (mInsuranceSourceID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_INSURANCE_SOURCE_ID");
                }
            }

            // Dealer is optional even when mIsDealer is set; an empty dealer ID leaves the query
            // unfiltered by dealer.
            if (mIsDealer && mDealerID != string.Empty)
            {
                theSql += " AND DEALER_ID=" + GARRERIAMain.BuildParameterName("dealer_id");
            }

            if (mIsEmployee)
            {
                theSql += " AND EMPLOYEE_ID=" + GARRERIAMain.BuildParameterName("employee_id");
                if (mEmployeeID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_EMPLOYEE_ID");
                }
            }

            // Grouping by the same list as the SELECT keeps every non-summed column grouped, one
            // result row per distinct combination.
            theSql += " GROUP BY " + mFieldList;

            DbCommand theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(theSql);
            AddQueryParameters(theCommand, mDebitCredit);
            // The results land in the "PS" table of the local DataSet; the later queries load into
            // the same table name.
            GARRERIAMain.DbMain.LoadDataSet(theCommand, theDS, "PS");

            // Same filters as the LEDGER query but on PAYMENT_BALANCE_VIEW, with the date window
            // from one year before the start of the current year to that start.
            theSql = "select " + mFieldList + ",SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG " +
                         " from PAYMENT_BALANCE_VIEW WHERE DEBIT_CREDIT=" + GARRERIAMain.BuildParameterName("debit_credit") + " " +
                         " AND ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("account_id") +
                         " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, mVoucherManager.GetDm("DM_ORGANIZATION"), mOrganizationID) +
                         " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                         " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                         " AND (TRAN_ID <> " + GARRERIAMain.BuildParameterName("tran_id") + " OR PR_KEY_DETAIL <> '" + mFr_key + "')";

            if (mIsPrDetail)
            {
                theSql += " AND PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("pr_detail_id");
                if (mPrDetailID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_PR_DETAIL_ID");
                }
            }

            if (mIsDepartment)
            {
                theSql += " AND DEPARTMENT_ID=" + GARRERIAMain.BuildParameterName("department_id");
                if (mDepartmentID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_DEPARTMENT_ID");
                }
            }

            if (mIsInsuranceSource)
            {
                theSql += " AND INSURANCE_SOURCE_ID=" + GARRERIAMain.BuildParameterName("insurance_source_id");
                if (mInsuranceSourceID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_INSURANCE_SOURCE_ID");
                }
            }

            if (mIsDealer && mDealerID != string.Empty)
            {
                theSql += " AND DEALER_ID=" + GARRERIAMain.BuildParameterName("dealer_id");
            }

            if (mIsEmployee)
            {
                theSql += " AND EMPLOYEE_ID=" + GARRERIAMain.BuildParameterName("employee_id");
                if (mEmployeeID == string.Empty)
                {
                    throw new GARRERIAException("MSG_INVALID_EMPLOYEE_ID");
                }
            }

            theSql += " GROUP BY " + mFieldList;

            theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(theSql);
            AddQueryParameters(theCommand, mDebitCredit);
            // Loading into "PS" again adds the balance rows next to the ledger rows. Merging them
            // per group happens after all three loads.
            GARRERIAMain.DbMain.LoadDataSet(theCommand, theDS, "PS");

            // Payments already recorded in PAYMENT_LEDGER are summed with a factor of -1 so they
            // reduce the debt. The original-currency part comes from POLICY_DEBT_AMOUNT_ORIG.
            theSql = "select " + mFieldList + ",SUM(AMOUNT *-1) AS AMOUNT, SUM(POLICY_DEBT_AMOUNT_ORIG *-1) AS AMOUNT_ORIG " + 
                            "from PAYMENT_LEDGER WHERE DEBIT_CREDIT=" + GARRERIAMain.BuildParameterName("debit_credit") + " " + 
                            " AND ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("account_id") +
                            " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, mVoucherManager.GetDm("DM_ORGANIZATION"), mOrganizationID) +
                            " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                            " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                            " AND (TRAN_ID <> " + GARRERIAMain.BuildParameterName("tran_id") + " OR PR_KEY_DETAIL <> '" + mFr_key + "')";

            // The empty-ID checks are not repeated here: the first query has already thrown for
            // any required dimension that is empty.
            if (mIsPrDetail)
            {
                theSql += " AND PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("pr_detail_id");
            }

            if (mIsDepartment)
            {
                theSql += " AND DEPARTMENT_ID=" + GARRERIAMain.BuildParameterName("department_id");
            }

            if (mIsInsuranceSource)
            {
                theSql += " AND INSURANCE_SOURCE_ID=" + GARRERIAMain.BuildParameterName("insurance_source_id");
            }

            if (mIsDealer && mDealerID != string.Empty)
            {
                theSql += " AND DEALER_ID=" + GARRERIAMain.BuildParameterName("dealer_id");
            }

            if (mIsEmployee)
            {
                theSql += " AND EMPLOYEE_ID=" + GARRERIAMain.BuildParameterName("employee_id");
            }

            theSql += " GROUP BY " + mFieldList;

            theCommand = GARRERIAMain.DbMain.GetSqlStringCommand(theSql);
            // The contra side is bound here, so this query reads payment entries posted on the
            // other side of the account.
            AddQueryParameters(theCommand, mContraDebitCredit);
            GARRERIAMain.DbMain.LoadDataSet(theCommand, theDS, "PS");


            // Groups PS by the field list and sums AMOUNT and AMOUNT_ORIG, so the three queries'
            // partial results combine per group. For example, 500 from LEDGER, 200 from the
            // balance view and -300 from PAYMENT_LEDGER give one row of 400.
            Functions.GroupTable(theDS, "PS", "PS", mFieldList, "AMOUNT,AMOUNT_ORIG");

            // The existing rows for this detail and side are collected first and deleted
            // afterwards, so the Rows collection is not changed while it is being enumerated.
            // Delete removes newly added rows outright.
            List<DataRow> rowsToRemove = new List<DataRow>();
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow) && (Guid)theRow["FR_KEY"] == mFr_key && theRow["DEBIT_CREDIT"].ToString() == mDebitCredit)
                {
                    rowsToRemove.Add(theRow);
                }
            }
            foreach (DataRow theRow in rowsToRemove)
            {
                theRow.Delete();
            }

            // Only groups still owing a positive original amount become rows. A group netted to 0
            // or below, for example 300 owed and 300 paid, is skipped.
            foreach (DataRow thePSRow in theDS.Tables["PS"].Rows)
            {
                if ((decimal)thePSRow["AMOUNT_ORIG"] > 0)
                {
                    DataRow theNewRow = AddNew();
                    // New rows start unticked; CheckAll or the user must set IS_PAYMENT before
                    // PaymentFIFO or PaymentRatio will allocate to them.
                    theNewRow["IS_PAYMENT"] = 0;
                    // Each grouping column is copied from PS only when it is part of the field
                    // list, because otherwise PS has no such column. Columns outside the list get
                    // fixed defaults.
                    if (Functions.InListAbsolute("CLAIM_NO", mFieldList))
                    {
                        theNewRow["CLAIM_NO"] = thePSRow["CLAIM_NO"];
                    }
                    else
                    {
                        theNewRow["CLAIM_NO"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("POLICY_NO", mFieldList))
                    {
                        theNewRow["POLICY_NO"] = thePSRow["POLICY_NO"];
                    }
                    else
                    {
                        theNewRow["POLICY_NO"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("POLICY_DATE", mFieldList))
                    {
                        theNewRow["POLICY_DATE"] = thePSRow["POLICY_DATE"];
                    }
                    else
                    {
                        // Dates missing from the field list default to 1900-01-01 instead of
                        // DBNull.
                        theNewRow["POLICY_DATE"] = new DateTime(1900, 1, 1);
                    }

                    if (Functions.InListAbsolute("POLICY_DEBT_TRAN_ID", mFieldList))
                    {
                        theNewRow["POLICY_DEBT_TRAN_ID"] = thePSRow["POLICY_DEBT_TRAN_ID"];
                    }
                    else
                    {
                        theNewRow["POLICY_DEBT_TRAN_ID"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("POLICY_DEBT_ORGANIZATION_ID", mFieldList))
                    {
                        theNewRow["POLICY_DEBT_ORGANIZATION_ID"] = thePSRow["POLICY_DEBT_ORGANIZATION_ID"];
                    }
                    else
                    {
                        theNewRow["POLICY_DEBT_ORGANIZATION_ID"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("POLICY_DEBT_CURRENCY_ID", mFieldList))
                    {
                        theNewRow["POLICY_DEBT_CURRENCY_ID"] = thePSRow["POLICY_DEBT_CURRENCY_ID"];
                    }
                    else
                    {
                        theNewRow["POLICY_DEBT_CURRENCY_ID"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("ITEM_ID", mFieldList))
                    {
                        theNewRow["ITEM_ID"] = thePSRow["ITEM_ID"];
                    }
                    else
                    {
                        theNewRow["ITEM_ID"] = string.Empty;
                    }

                    // The pending VAT code comes from PS's POLICY_DEBT_VAT_TAX_ID column but is
                    // stored in VAT_TAX_ID.
                    if (Functions.InListAbsolute("POLICY_DEBT_VAT_TAX_ID", mFieldList))
                    {
                        theNewRow["VAT_TAX_ID"] = thePSRow["POLICY_DEBT_VAT_TAX_ID"];
                    }
                    else
                    {
                        theNewRow["VAT_TAX_ID"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("POLICY_DEBT_FIXED_EXCHANGE_RATE", mFieldList))
                    {
                        theNewRow["POLICY_DEBT_FIXED_EXCHANGE_RATE"] = thePSRow["POLICY_DEBT_FIXED_EXCHANGE_RATE"];
                    }
                    else
                    {
                        theNewRow["POLICY_DEBT_FIXED_EXCHANGE_RATE"] = 0;
                    }

                    if (Functions.InListAbsolute("POLICY_DEBT_EXCHANGE_RATE", mFieldList))
                    {
                        theNewRow["POLICY_DEBT_EXCHANGE_RATE"] = thePSRow["POLICY_DEBT_EXCHANGE_RATE"];
                    }
                    else
                    {
                        theNewRow["POLICY_DEBT_EXCHANGE_RATE"] = 0;
                    }

                    if (Functions.InListAbsolute("PRINTS_ID", mFieldList))
                    {
                        theNewRow["PRINTS_ID"] = thePSRow["PRINTS_ID"];
                    }
                    else
                    {
                        theNewRow["PRINTS_ID"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("PRINTS_SERIE", mFieldList))
                    {
                        theNewRow["PRINTS_SERIE"] = thePSRow["PRINTS_SERIE"];
                    }
                    else
                    {
                        theNewRow["PRINTS_SERIE"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("SERIE_NO", mFieldList))
                    {
                        theNewRow["SERIE_NO"] = thePSRow["SERIE_NO"];
                    }
                    else
                    {
                        theNewRow["SERIE_NO"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("DEBT_TRAN_NO", mFieldList))
                    {
                        theNewRow["DEBT_TRAN_NO"] = thePSRow["DEBT_TRAN_NO"];
                    }
                    else
                    {
                        theNewRow["DEBT_TRAN_NO"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("DEBT_TRAN_DATE", mFieldList))
                    {
                        theNewRow["DEBT_TRAN_DATE"] = thePSRow["DEBT_TRAN_DATE"];
                    }
                    else
                    {
                        theNewRow["DEBT_TRAN_DATE"] = new DateTime(1900, 1, 1);
                    }

                    if (Functions.InListAbsolute("DEBT_PAYMENT_DATE", mFieldList))
                    {
                        theNewRow["DEBT_PAYMENT_DATE"] = thePSRow["DEBT_PAYMENT_DATE"];
                    }
                    else
                    {
                        theNewRow["DEBT_PAYMENT_DATE"] = new DateTime(1900, 1, 1);
                    }

                    if (Functions.InListAbsolute("VAT_TRAN_NO", mFieldList))
                    {
                        theNewRow["VAT_TRAN_NO"] = thePSRow["VAT_TRAN_NO"];
                    }
                    else
                    {
                        theNewRow["VAT_TRAN_NO"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("JOB_ID", mFieldList))
                    {
                        theNewRow["JOB_ID"] = thePSRow["JOB_ID"];
                    }
                    else
                    {
                        theNewRow["JOB_ID"] = string.Empty;
                    }

                    if (Functions.InListAbsolute("EMPLOYEE_ID", mFieldList))
                    {
                        theNewRow["EMPLOYEE_ID"] = thePSRow["EMPLOYEE_ID"];
                    }
                    else
                    {
                        // Unlike the other defaults, employee, dealer and insurance source fall
                        // back to the SetParameter filter values, which are the values the queries
                        // filtered on.
                        theNewRow["EMPLOYEE_ID"] = mEmployeeID;
                    }

                    if (Functions.InListAbsolute("DEALER_ID", mFieldList))
                    {
                        theNewRow["DEALER_ID"] = thePSRow["DEALER_ID"];
                    }
                    else
                    {
                        theNewRow["DEALER_ID"] = mDealerID;
                    }

                    if (Functions.InListAbsolute("INSURANCE_SOURCE_ID", mFieldList))
                    {
                        theNewRow["INSURANCE_SOURCE_ID"] = thePSRow["INSURANCE_SOURCE_ID"];
                    }
                    else
                    {
                        theNewRow["INSURANCE_SOURCE_ID"] = mInsuranceSourceID;
                    }

                    if (Functions.InListAbsolute("POLICY_DEBT_COMMISSION_RATE", mFieldList))
                    {
                        theNewRow["POLICY_DEBT_COMMISSION_RATE"] = thePSRow["POLICY_DEBT_COMMISSION_RATE"];
                    }
                    else
                    {
                        theNewRow["POLICY_DEBT_COMMISSION_RATE"] = 0;
                    }

                    if (Functions.InListAbsolute("APPROVE_DATE", mFieldList))
                    {
                        theNewRow["APPROVE_DATE"] = thePSRow["APPROVE_DATE"];
                    }
                    else
                    {
                        theNewRow["APPROVE_DATE"] = new DateTime(1900, 1, 1);
                    }

                    if (Functions.InListAbsolute("RELEASE_DATE", mFieldList))
                    {
                        theNewRow["RELEASE_DATE"] = thePSRow["RELEASE_DATE"];
                    }
                    else
                    {
                        theNewRow["RELEASE_DATE"] = new DateTime(1900, 1, 1);
                    }

                    if (Functions.InListAbsolute("DAMAGE_DATE", mFieldList))
                    {
                        theNewRow["DAMAGE_DATE"] = thePSRow["DAMAGE_DATE"];
                    }
                    else
                    {
                        theNewRow["DAMAGE_DATE"] = new DateTime(1900, 1, 1);
                    }

                    if (Functions.InListAbsolute("LICENSE_PLATE", mFieldList))
                    {
                        theNewRow["LICENSE_PLATE"] = thePSRow["LICENSE_PLATE"];
                    }
                    else
                    {
                        theNewRow["LICENSE_PLATE"] = string.Empty;
                    }

                    // The group's net balance becomes the pending amount in both currencies.
                    theNewRow["PENDING_AMOUNT_ORIG"] = thePSRow["AMOUNT_ORIG"];
                    theNewRow["PENDING_AMOUNT"] = thePSRow["AMOUNT"];

                    // The whole pending amount starts as goods and pending VAT as zero. So, after
                    // QueryData, the tax branches of the allocation methods split by goods only.
                    theNewRow["PENDING_GOODS_AMOUNT_ORIG"] = thePSRow["AMOUNT_ORIG"];
                    theNewRow["PENDING_GOODS_AMOUNT"] = thePSRow["AMOUNT"];

                    theNewRow["PENDING_VAT_TAX_AMOUNT_ORIG"] = 0;
                    theNewRow["PENDING_VAT_TAX_AMOUNT"] = 0;
                    // When PS has no POLICY_DEBT_VAT_TAX_ID column, the pending amount is likewise
                    // kept wholly as goods with zero VAT.
                    if (thePSRow.Table.Columns.IndexOf("POLICY_DEBT_VAT_TAX_ID") < 0)
                    {
                        theNewRow["PENDING_GOODS_AMOUNT_ORIG"] = theNewRow["PENDING_AMOUNT_ORIG"];
                        theNewRow["PENDING_GOODS_AMOUNT"] = theNewRow["PENDING_AMOUNT"];

                        theNewRow["PENDING_VAT_TAX_AMOUNT_ORIG"] = 0;
                        theNewRow["PENDING_VAT_TAX_AMOUNT"] = 0;
                    }

                    // A rate of 1 is a placeholder; each allocation method sets the row's rate
                    // again before converting.
                    theNewRow["PAYMENT_EXCHANGE_RATE"] = 1;
                    theNewRow["AMOUNT_ORIG"] = 0;
                    theNewRow["AMOUNT"] = 0;

                    theNewRow["GOODS_AMOUNT_ORIG"] = 0;
                    theNewRow["GOODS_AMOUNT"] = 0;

                    theNewRow["VAT_TAX_AMOUNT_ORIG"] = 0;
                    theNewRow["VAT_TAX_AMOUNT"] = 0;

                    theNewRow["POLICY_DEBT_AMOUNT_ORIG"] = 0;
                    theNewRow["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = 0;
                    theNewRow["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                    // The VAT invoice date defaults to today, while the other VAT invoice fields
                    // start empty or zero.
                    theNewRow["VAT_TRAN_DATE"] = DateTime.Today.Date;
                    theNewRow["VAT_TRAN_SERIE"] = string.Empty;
                    theNewRow["TEMPLATE_SERIE"] = string.Empty;

                    theNewRow["VAT_TRAN_AMOUNT_ORIG"] = 0;
                    theNewRow["VAT_TRAN_AMOUNT"] = 0;

                    theNewRow["VAT_TRAN_GOODS_AMOUNT_ORIG"] = 0;
                    theNewRow["VAT_TRAN_GOODS_AMOUNT"] = 0;

                    theNewRow["VAT_TRAN_VAT_TAX_AMOUNT_ORIG"] = 0;
                    theNewRow["VAT_TRAN_VAT_TAX_AMOUNT"] = 0;

                    // Nothing is allocated yet, so every REMAIN value equals its PENDING value.
                    theNewRow["REMAIN_AMOUNT_ORIG"] = thePSRow["AMOUNT_ORIG"];
                    theNewRow["REMAIN_AMOUNT"] = thePSRow["AMOUNT"];

                    theNewRow["REMAIN_GOODS_AMOUNT_ORIG"] = thePSRow["AMOUNT_ORIG"];
                    theNewRow["REMAIN_GOODS_AMOUNT"] = thePSRow["AMOUNT"];

                    theNewRow["REMAIN_VAT_TAX_AMOUNT_ORIG"] = 0;
                    theNewRow["REMAIN_VAT_TAX_AMOUNT"] = 0;

                    // Ends the edit opened by the assignments so the new row's values are
                    // committed to the table.
                    theNewRow.EndEdit();
                }
            }
        } 

        /// <summary>
        /// Ticks every row that IsValidRow accepts, across all detail keys in the table, not only
        /// the current one.
        /// </summary>
        public void CheckAll()
        {
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow))
                {
                    theRow["IS_PAYMENT"] = 1;
                    theRow.EndEdit();
                }
            }
        } 

        /// <summary>
        /// Unticks every row that IsValidRow accepts, again across all detail keys.
        /// </summary>
        public void UnCheckAll()
        {
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow))
                {
                    theRow["IS_PAYMENT"] = 0;
                    theRow.EndEdit();
                }
            }
        } 

        /// <summary>
        /// Clears any allocation on the rows of detail prkey and side mDebitCredit and sets their
        /// exchange rates. PaymentFIFO and PaymentRatio begin with the same reset.
        /// </summary>
        public void ClearPayment(Guid prkey, decimal paymentexchangerate)
        {
            int theCounter = 0;
            foreach (DataRow theRow in DataTable.Rows)
            {
                // The reset is limited to valid rows of this detail key and side; rows of other
                // details keep their amounts.
                if (IsValidRow(theRow) && (Guid)theRow["FR_KEY"] == prkey && theRow["DEBIT_CREDIT"].ToString() == mDebitCredit)
                {
                    // Rate rule: a debt in the payment currency uses 1; otherwise a supplied rate
                    // other than 0 or 1 is applied. If neither holds, the row's stored rate is
                    // kept, and a stored 0 raises MSG_INVALID_PAYMENT_EXCHANGE_RATE.
                    if (theRow["POLICY_DEBT_CURRENCY_ID"].ToString() == mCurrencyID)
                    {
                        theRow["PAYMENT_EXCHANGE_RATE"] = 1;
                    }
                    else if (paymentexchangerate != 0 && paymentexchangerate != 1)
                    {
                        theRow["PAYMENT_EXCHANGE_RATE"] = paymentexchangerate;
                    }
                    else if ((decimal)theRow["PAYMENT_EXCHANGE_RATE"] == 0)
                    {
                        // theCounter counts every row of DataTable.Rows, skipped ones included, so
                        // the error points at the row's position in that collection.
                        GARRERIAException theGARRERIAException = new GARRERIAException("MSG_INVALID_PAYMENT_EXCHANGE_RATE",
                                                                                "PAYMENT_EXCHANGE_RATE",
                                                                                theCounter);
                        throw theGARRERIAException;
                    }
                    theRow["AMOUNT_ORIG"] = 0;
                    theRow["AMOUNT"] = 0;

                    theRow["GOODS_AMOUNT_ORIG"] = 0;
                    theRow["GOODS_AMOUNT"] = 0;

                    theRow["VAT_TAX_AMOUNT_ORIG"] = 0;
                    theRow["VAT_TAX_AMOUNT"] = 0;

                    theRow["POLICY_DEBT_AMOUNT_ORIG"] = 0;
                    theRow["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = 0;
                    theRow["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                    // REMAIN is reset to PENDING, undoing any earlier allocation.
                    theRow["REMAIN_AMOUNT_ORIG"] = theRow["PENDING_AMOUNT_ORIG"];
                    theRow["REMAIN_AMOUNT"] = theRow["PENDING_AMOUNT"];

                    theRow["REMAIN_GOODS_AMOUNT_ORIG"] = theRow["PENDING_GOODS_AMOUNT_ORIG"];
                    theRow["REMAIN_GOODS_AMOUNT"] = theRow["PENDING_GOODS_AMOUNT"];

                    theRow["REMAIN_VAT_TAX_AMOUNT_ORIG"] = theRow["PENDING_VAT_TAX_AMOUNT_ORIG"];
                    theRow["REMAIN_VAT_TAX_AMOUNT"] = theRow["PENDING_VAT_TAX_AMOUNT"];

                    theRow.EndEdit();
                }
                theCounter++;
            }
        } 

        /// <summary>
        /// Resets the rows of prkey like ClearPayment, then pays the ticked rows oldest first until
        /// the original-currency payment amountorig runs out. For example, a payment of 100 at rate
        /// 1 against pending 60 and 70 pays 60 in full, then 40 of the second row, leaving 30
        /// remaining.
        /// </summary>
        public void PaymentFIFO(Guid prkey, decimal amount, decimal amountorig, decimal fixedexchangerate, decimal paymentexchangerate)
        {
            int theCounter = 0;
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow) && (Guid)theRow["FR_KEY"] == prkey && theRow["DEBIT_CREDIT"].ToString() == mDebitCredit)
                {
                    if (theRow["POLICY_DEBT_CURRENCY_ID"].ToString() == mCurrencyID)
                    {
                        theRow["PAYMENT_EXCHANGE_RATE"] = 1;
                    }
                    else if (paymentexchangerate != 0 && paymentexchangerate != 1)
                    {
                        theRow["PAYMENT_EXCHANGE_RATE"] = paymentexchangerate;
                    }
                    else if ((decimal)theRow["PAYMENT_EXCHANGE_RATE"] == 0)
                    {
                        GARRERIAException theGARRERIAException = new GARRERIAException("MSG_INVALID_PAYMENT_EXCHANGE_RATE",
                                                                                "PAYMENT_EXCHANGE_RATE",
                                                                                theCounter);
                        throw theGARRERIAException;
                    }

                    theRow["AMOUNT_ORIG"] = 0;
                    theRow["AMOUNT"] = 0;

                    theRow["GOODS_AMOUNT_ORIG"] = 0;
                    theRow["GOODS_AMOUNT"] = 0;

                    theRow["VAT_TAX_AMOUNT_ORIG"] = 0;
                    theRow["VAT_TAX_AMOUNT"] = 0;

                    theRow["POLICY_DEBT_AMOUNT_ORIG"] = 0;
                    theRow["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = 0;
                    theRow["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                    theRow["REMAIN_AMOUNT_ORIG"] = theRow["PENDING_AMOUNT_ORIG"];
                    theRow["REMAIN_AMOUNT"] = theRow["PENDING_AMOUNT"];

                    theRow["REMAIN_GOODS_AMOUNT_ORIG"] = theRow["PENDING_GOODS_AMOUNT_ORIG"];
                    theRow["REMAIN_GOODS_AMOUNT"] = theRow["PENDING_GOODS_AMOUNT"];

                    theRow["REMAIN_VAT_TAX_AMOUNT_ORIG"] = theRow["PENDING_VAT_TAX_AMOUNT_ORIG"];
                    theRow["REMAIN_VAT_TAX_AMOUNT"] = theRow["PENDING_VAT_TAX_AMOUNT"];

                    theRow.EndEdit();
                }
                theCounter++;
            }

            // Allocated payment-currency amounts round to DECIMAL_AMOUNT when the payment currency
            // is the CURRENCY_ID_VND currency, and to DECIMAL_AMOUNT_ORIG otherwise.
            int theDecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int theDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int theDecimal = theDecimalAmountOrig;
            string theCurrencyIDVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
            if (mCurrencyID == theCurrencyIDVND)
            {
                theDecimal = theDecimalAmount;
            }

            // Only ticked rows of this detail and side are visited, sorted by POLICY_DATE and then
            // DEBT_TRAN_DATE, which gives the first-in, first-out order.
            foreach (DataRowView theRowView in new DataView(DataTable, "IS_PAYMENT=1 and FR_KEY='" + prkey + "' AND DEBIT_CREDIT='" + mDebitCredit + "'", "POLICY_DATE,DEBT_TRAN_DATE", DataViewRowState.CurrentRows))
            {
                // Once the payment is used up, amountorig is 0 and the remaining rows stay at zero
                // allocation.
                if (amountorig > 0)
                {
                    decimal theDebtAmount = 0;

                    // The leftover payment is turned into units of the row's debt. For a
                    // CURRENCY_ID_VND debt it is multiplied by the row's rate and rounded to
                    // DECIMAL_AMOUNT; for any other debt currency it is divided by the rate and
                    // rounded to DECIMAL_AMOUNT_ORIG. For example, 10 at rate 25,000 gives
                    // 250,000.
                    if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                    {
                        theDebtAmount = Functions.Round(amountorig * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimalAmount);
                    }
                    else
                    {
                        theDebtAmount = Functions.Round(amountorig / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimalAmountOrig);
                    }

                    // The tax branch compares against goods plus VAT pending and splits the
                    // payment between them. The plain branch compares against PENDING_AMOUNT_ORIG
                    // and treats everything as goods.
                    if (mIsByTax)
                    {
                        decimal theTotalOldAmount = (decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] + (decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"];

                        // Exact match: this row takes the whole leftover payment, using the
                        // caller's amounts directly so no rounding is added. The goods part is
                        // converted from pending goods, and VAT is whatever is left of the
                        // payment.
                        if (theDebtAmount == theTotalOldAmount)
                        {
                            theRowView.Row["AMOUNT_ORIG"] = amountorig;
                            theRowView.Row["AMOUNT"] = amount;

                            if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                            {
                                theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            else
                            {
                                theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            theRowView.Row["GOODS_AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["GOODS_AMOUNT_ORIG"], fixedexchangerate);
                            theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = amountorig - (decimal)theRowView["GOODS_AMOUNT_ORIG"];
                            theRowView.Row["VAT_TAX_AMOUNT"] = amount - (decimal)theRowView["GOODS_AMOUNT"];
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = theDebtAmount;
                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView["PENDING_GOODS_AMOUNT_ORIG"];
                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"];

                            theRowView.Row["REMAIN_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_GOODS_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_GOODS_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT"] = 0;

                            amountorig = 0;
                            amount = 0;
                        }
                        // Payment exceeds the row's debt: the row is paid in full, with goods and
                        // VAT converted separately. Their sum becomes AMOUNT, and that sum is
                        // taken off the leftover payment for the next row.
                        if (theDebtAmount > theTotalOldAmount)
                        {
                            if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                            {
                                theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            else
                            {
                                theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            theRowView.Row["GOODS_AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["GOODS_AMOUNT_ORIG"], fixedexchangerate);
                            if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                            {
                                theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            else
                            {
                                theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            theRowView.Row["VAT_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["VAT_TAX_AMOUNT_ORIG"], fixedexchangerate);
                            theRowView.Row["AMOUNT_ORIG"] = (decimal)theRowView["VAT_TAX_AMOUNT_ORIG"] + (decimal)theRowView["GOODS_AMOUNT_ORIG"];
                            theRowView.Row["AMOUNT"] = (decimal)theRowView["VAT_TAX_AMOUNT"] + (decimal)theRowView["GOODS_AMOUNT"];
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] +
                                                                                      (decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"];
                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView["PENDING_GOODS_AMOUNT_ORIG"];
                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"];

                            theRowView.Row["REMAIN_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_GOODS_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_GOODS_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT"] = 0;

                            // The leftover payment shrinks by exactly what this row took, in both
                            // currencies, so the next row sees the remainder.
                            amountorig -= (decimal)theRowView["AMOUNT_ORIG"];
                            amount -= (decimal)theRowView["AMOUNT"];
                        }
                        // Payment is smaller than the row's debt: the row takes all of what is
                        // left and keeps a remaining balance.
                        if (theDebtAmount < theTotalOldAmount)
                        {
                            theRowView.Row["AMOUNT_ORIG"] = amountorig;
                            theRowView.Row["AMOUNT"] = amount;

                            // The debt-unit payment is split into goods in the ratio of pending
                            // goods to pending goods plus VAT. For example, pending goods 100 and
                            // VAT 10 with a debt payment of 55 give 55 / 110 * 100 = 50 goods and
                            // 5 VAT.
                            decimal temp = theDebtAmount / ((decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] + (decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"]) * (decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"];
                            if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                            {
                                theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round(temp / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            else
                            {
                                theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round(temp * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            theRowView.Row["GOODS_AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["GOODS_AMOUNT_ORIG"], fixedexchangerate);
                            // VAT in the payment currency is the payment minus its goods part, so
                            // AMOUNT_ORIG equals GOODS_AMOUNT_ORIG plus VAT_TAX_AMOUNT_ORIG
                            // exactly.
                            theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = amountorig - (decimal)theRowView["GOODS_AMOUNT_ORIG"];
                            theRowView.Row["VAT_TAX_AMOUNT"] = amount - (decimal)theRowView["GOODS_AMOUNT"];
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = theDebtAmount;
                            if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                            {
                                theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = Functions.Round(temp, theDecimalAmount);
                            }
                            else
                            {
                                theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = Functions.Round(temp, theDecimalAmountOrig);
                            }
                            // The debt-unit VAT part is the remainder after the rounded goods
                            // part, so the two parts add up to the debt amount.
                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = theDebtAmount - (decimal)theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"];

                            // In original units REMAIN subtracts the POLICY_DEBT part, because
                            // PENDING_*_ORIG is in debt units. In the accounting column it
                            // subtracts the allocated AMOUNT.
                            theRowView.Row["REMAIN_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_AMOUNT_ORIG"];
                            theRowView.Row["REMAIN_AMOUNT"] = (decimal)theRowView["PENDING_AMOUNT"] - (decimal)theRowView["AMOUNT"];

                            theRowView.Row["REMAIN_GOODS_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_GOODS_AMOUNT_ORIG"];
                            theRowView.Row["REMAIN_GOODS_AMOUNT"] = (decimal)theRowView["PENDING_GOODS_AMOUNT"] - (decimal)theRowView["GOODS_AMOUNT"];

                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];
                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT"] = (decimal)theRowView["PENDING_VAT_TAX_AMOUNT"] - (decimal)theRowView["VAT_TAX_AMOUNT"];

                            // Zeroing amountorig makes every later row skip allocation.
                            amountorig = 0;
                        }

                    }
                    else
                    {
                        // In the plain branch all allocation goes to goods, with VAT and its debt
                        // part fixed at zero.
                        decimal theTotalOldAmount = (decimal)theRowView["PENDING_AMOUNT_ORIG"];

                        if (theDebtAmount == theTotalOldAmount)
                        {
                            theRowView.Row["AMOUNT_ORIG"] = amountorig;
                            theRowView.Row["AMOUNT"] = amount;

                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = theDebtAmount;

                            theRowView.Row["GOODS_AMOUNT_ORIG"] = amountorig;
                            theRowView.Row["GOODS_AMOUNT"] = amount;

                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theDebtAmount;

                            theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["VAT_TAX_AMOUNT"] = 0;

                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                            theRowView.Row["REMAIN_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_GOODS_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_GOODS_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT"] = 0;

                            amountorig = 0;
                            amount = 0;
                        }
                        // Row paid in full: its pending debt is converted into the payment
                        // currency and rounded, and AMOUNT is then derived with the fixed rate
                        // through Functions.GetAmount.
                        if (theDebtAmount > theTotalOldAmount)
                        {
                            if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                            {
                                theRowView.Row["AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            else
                            {
                                theRowView.Row["AMOUNT_ORIG"] = Functions.Round((decimal)theRowView["PENDING_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            theRowView.Row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["AMOUNT_ORIG"], fixedexchangerate);

                            // The debt part equals the whole pending original amount, so REMAIN
                            // becomes zero.
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = theTotalOldAmount;

                            theRowView.Row["GOODS_AMOUNT_ORIG"] = theRowView.Row["AMOUNT_ORIG"];
                            theRowView.Row["GOODS_AMOUNT"] = theRowView.Row["AMOUNT"];

                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"];

                            theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["VAT_TAX_AMOUNT"] = 0;

                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                            theRowView.Row["REMAIN_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_GOODS_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_GOODS_AMOUNT"] = 0;

                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["REMAIN_VAT_TAX_AMOUNT"] = 0;

                            amountorig -= (decimal)theRowView["AMOUNT_ORIG"];
                            amount -= (decimal)theRowView["AMOUNT"];
                        }
                        // Partial payment: AMOUNT_ORIG is recomputed by converting the debt-unit
                        // amount back into the payment currency, and AMOUNT is derived from it
                        // with the fixed rate.
                        if (theDebtAmount < theTotalOldAmount)
                        {
                            theRowView.Row["AMOUNT_ORIG"] = amountorig;
                            theRowView.Row["AMOUNT"] = amount;
                            if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                            {
                                theRowView.Row["AMOUNT_ORIG"] = Functions.Round(theDebtAmount / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            else
                            {
                                theRowView.Row["AMOUNT_ORIG"] = Functions.Round(theDebtAmount * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                            }
                            theRowView.Row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["AMOUNT_ORIG"], fixedexchangerate);

                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = theDebtAmount;

                            theRowView.Row["GOODS_AMOUNT_ORIG"] = theRowView.Row["AMOUNT_ORIG"];
                            theRowView.Row["GOODS_AMOUNT"] = theRowView.Row["AMOUNT"];

                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"];

                            theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["VAT_TAX_AMOUNT"] = 0;

                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                            // Only the total REMAIN columns are updated here; the reset gave
                            // REMAIN goods and VAT their pending values.
                            theRowView.Row["REMAIN_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_AMOUNT_ORIG"];
                            theRowView.Row["REMAIN_AMOUNT"] = (decimal)theRowView["PENDING_AMOUNT"] - (decimal)theRowView["AMOUNT"];

                            amountorig = 0;
                        }
                    }
                }
            }

            // Any valid row left with all six allocated amounts at zero is unticked, across all
            // detail keys, so EndEdit will drop it.
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow) && (decimal)theRow["AMOUNT"] == 0 && (decimal)theRow["AMOUNT_ORIG"] == 0
                                       && (decimal)theRow["GOODS_AMOUNT"] == 0 && (decimal)theRow["GOODS_AMOUNT_ORIG"] == 0
                                       && (decimal)theRow["VAT_TAX_AMOUNT"] == 0 && (decimal)theRow["VAT_TAX_AMOUNT_ORIG"] == 0)
                {
                    theRow["IS_PAYMENT"] = 0;
                }
            }
        }

        /// <summary>
        /// Resets the rows of prkey like ClearPayment, then spreads the payment over every ticked
        /// row in proportion to its pending debt converted into the payment currency. For example,
        /// a payment of 90 against pending 60 and 40 at rate 1 gives a ratio of 0.9, so the rows
        /// get 54 and 36.
        /// </summary>
        public void PaymentRatio(Guid prkey, decimal amount, decimal amountorig, decimal fixedexchangerate, decimal paymentexchangerate)
        {
            int theCounter = 0;
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow) && (Guid)theRow["FR_KEY"] == prkey && theRow["DEBIT_CREDIT"].ToString() == mDebitCredit)
                {
                    if (theRow["POLICY_DEBT_CURRENCY_ID"].ToString() == mCurrencyID)
                    {
                        theRow["PAYMENT_EXCHANGE_RATE"] = 1;
                    }
                    else if (paymentexchangerate != 0 && paymentexchangerate != 1)
                    {
                        theRow["PAYMENT_EXCHANGE_RATE"] = paymentexchangerate;
                    }
                    else if ((decimal)theRow["PAYMENT_EXCHANGE_RATE"] == 0)
                    {
                        GARRERIAException theGARRERIAException = new GARRERIAException("MSG_INVALID_PAYMENT_EXCHANGE_RATE",
                                                                                "PAYMENT_EXCHANGE_RATE",
                                                                                theCounter);
                        throw theGARRERIAException;
                    }

                    theRow["AMOUNT_ORIG"] = 0;
                    theRow["AMOUNT"] = 0;

                    theRow["GOODS_AMOUNT_ORIG"] = 0;
                    theRow["GOODS_AMOUNT"] = 0;

                    theRow["VAT_TAX_AMOUNT_ORIG"] = 0;
                    theRow["VAT_TAX_AMOUNT"] = 0;

                    theRow["POLICY_DEBT_AMOUNT_ORIG"] = 0;
                    theRow["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = 0;
                    theRow["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                    theRow["REMAIN_AMOUNT_ORIG"] = theRow["PENDING_AMOUNT_ORIG"];
                    theRow["REMAIN_AMOUNT"] = theRow["PENDING_AMOUNT"];

                    theRow["REMAIN_GOODS_AMOUNT_ORIG"] = theRow["PENDING_GOODS_AMOUNT_ORIG"];
                    theRow["REMAIN_GOODS_AMOUNT"] = theRow["PENDING_GOODS_AMOUNT"];

                    theRow["REMAIN_VAT_TAX_AMOUNT_ORIG"] = theRow["PENDING_VAT_TAX_AMOUNT_ORIG"];
                    theRow["REMAIN_VAT_TAX_AMOUNT"] = theRow["PENDING_VAT_TAX_AMOUNT"];

                    theRow.EndEdit();
                }
                theCounter++;
            }

            int theDecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int theDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int theDecimal = theDecimalAmountOrig;
            string theCurrencyIDVND = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();
            if (mCurrencyID == theCurrencyIDVND)
            {
                theDecimal = theDecimalAmount;
            }

            // Same ticked rows and date order as PaymentFIFO. Order matters only because the last
            // row in the view absorbs rounding differences.
            DataView theView = new DataView(DataTable, "IS_PAYMENT=1 and FR_KEY='" + prkey + "' AND DEBIT_CREDIT='" + mDebitCredit + "'", "POLICY_DATE,DEBT_TRAN_DATE", DataViewRowState.CurrentRows);
            decimal totalOldAmountOrig = 0;
            decimal totalOldAmount = 0;
            decimal totalOldGoodsAmountOrig = 0;
            decimal totalOldVatTaxAmountOrig = 0;
            decimal totalOldGoodsAmount = 0;
            decimal totalOldVatTaxAmount = 0;
            decimal policyDebtOldAmount = 0;
            decimal policyDebtOldAmountOrig = 0;
            decimal policyDebtOldGoodsAmount = 0;
            decimal policyDebtOldGoodsAmountOrig = 0;
            decimal policyDebtOldVatTaxAmount = 0;
            decimal policyDebtOldVatTaxAmountOrig = 0;
            // totalOldAmountOrig is the sum of all pending debts converted into the payment
            // currency and rounded per row. It is the denominator of the ratio amountorig /
            // totalOldAmountOrig used for every row.
            foreach (DataRowView theRowView in theView)
            {
                if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                {
                    totalOldAmountOrig += Functions.Round((decimal)theRowView["PENDING_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                    totalOldGoodsAmountOrig += Functions.Round((decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                    totalOldVatTaxAmountOrig += Functions.Round((decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                } else {
                    totalOldAmountOrig += Functions.Round((decimal)theRowView["PENDING_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                    totalOldGoodsAmountOrig += Functions.Round((decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                    totalOldVatTaxAmountOrig += Functions.Round((decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"], theDecimal);
                }
            }

            for (int i = 0; i < theView.Count; i++)
            {             
                DataRowView theRowView = theView[i];
                if (mIsByTax)
                {
                    if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                    {
                        // Each part is the row's pending value converted into the payment currency
                        // and scaled by the payment ratio. For example, pending goods 60 and VAT 6
                        // with a ratio of 0.5 give 30 and 3.
                        theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_GOODS_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"] * (amountorig / totalOldAmountOrig), theDecimal);
                        theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_VAT_TAX_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"] * (amountorig / totalOldAmountOrig), theDecimal);
                    }
                    else
                    {
                        theRowView.Row["GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_GOODS_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"] * (amountorig / totalOldAmountOrig), theDecimal);
                        theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_VAT_TAX_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"] * (amountorig / totalOldAmountOrig), theDecimal);
                    }
                    // The accounting-currency parts are derived from the rounded original parts
                    // with the fixed rate, and AMOUNT is their sum, so the amount identity holds
                    // per row.
                    theRowView.Row["GOODS_AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["GOODS_AMOUNT_ORIG"], fixedexchangerate);
                    theRowView.Row["VAT_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["VAT_TAX_AMOUNT_ORIG"], fixedexchangerate);
                    theRowView.Row["AMOUNT_ORIG"] = (decimal)theRowView["GOODS_AMOUNT_ORIG"] + (decimal)theRowView["VAT_TAX_AMOUNT_ORIG"];
                    theRowView.Row["AMOUNT"] = (decimal)theRowView["GOODS_AMOUNT"] + (decimal)theRowView["VAT_TAX_AMOUNT"];
                    if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                    {
                        // The debt-unit parts scale the pending values by the same ratio without
                        // any currency conversion, and their sum becomes POLICY_DEBT_AMOUNT_ORIG.
                        theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_GOODS_AMOUNT_ORIG"] * (amountorig / totalOldAmountOrig), theDecimalAmount);
                        theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_VAT_TAX_AMOUNT_ORIG"] * (amountorig / totalOldAmountOrig), theDecimalAmount);
                        theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = (decimal)theRowView["POLICY_DEBT_GOODS_AMOUNT_ORIG"] + (decimal)theRowView["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];
                    }
                    else
                    {
                        theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_GOODS_AMOUNT_ORIG"] * (amountorig / totalOldAmountOrig), theDecimalAmountOrig);
                        theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_VAT_TAX_AMOUNT_ORIG"] * (amountorig / totalOldAmountOrig), theDecimalAmountOrig);
                        theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = (decimal)theRowView["POLICY_DEBT_GOODS_AMOUNT_ORIG"] + (decimal)theRowView["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];
                    }
                    // Running sums of what has been allocated so far. policyDebtOldAmountOrig
                    // accumulates AMOUNT_ORIG, and totalOldAmount accumulates AMOUNT.
                    totalOldAmount += (decimal)theRowView["AMOUNT"];
                    policyDebtOldAmountOrig += (decimal)theRowView["AMOUNT_ORIG"];
                    totalOldGoodsAmount += (decimal)theRowView["GOODS_AMOUNT"];
                    totalOldGoodsAmountOrig += (decimal)theRowView["GOODS_AMOUNT_ORIG"];
                    totalOldVatTaxAmount += (decimal)theRowView["VAT_TAX_AMOUNT"];
                    totalOldVatTaxAmountOrig += (decimal)theRowView["VAT_TAX_AMOUNT_ORIG"];
                    policyDebtOldAmount += (decimal)theRowView["POLICY_DEBT_AMOUNT_ORIG"];
                    policyDebtOldGoodsAmount += (decimal)theRowView["POLICY_DEBT_GOODS_AMOUNT_ORIG"];
                    policyDebtOldVatTaxAmount += (decimal)theRowView["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];

                    // The last row takes up the difference between the payment and the rounded sum
                    // of all rows, so the totals match the payment exactly. For example, paying 2
                    // over three pending rows of 1, with 0 decimals, rounds each share to 1; the
                    // last row becomes 1 + 2 - 3 = 0.
                    if (i == theView.Count - 1)
                    {
                        theRowView.Row["AMOUNT_ORIG"] = (decimal)theRowView.Row["AMOUNT_ORIG"] + amountorig - policyDebtOldAmountOrig;
                        theRowView.Row["AMOUNT"] = (decimal)theRowView.Row["AMOUNT"] + amount - totalOldAmount;
                        // The goods share of the correction follows the overall goods-to-amount
                        // ratio. The guard skips it when nothing has been allocated in the
                        // accounting currency, which also avoids dividing by zero.
                        if (totalOldAmount > 0)
                        {
                            theRowView.Row["GOODS_AMOUNT_ORIG"] = (decimal)theRowView.Row["GOODS_AMOUNT_ORIG"] + Math.Round((amountorig - policyDebtOldAmountOrig) * totalOldGoodsAmount / totalOldAmount, theDecimal);
                            theRowView.Row["GOODS_AMOUNT"] = (decimal)theRowView.Row["GOODS_AMOUNT"] + Math.Round((amountorig - policyDebtOldAmountOrig) * totalOldGoodsAmount / totalOldAmount, theDecimalAmount);
                        }
                        // VAT is taken as the remainder after the corrections, which keeps AMOUNT
                        // = GOODS_AMOUNT + VAT_TAX_AMOUNT as CheckBusinessRules requires.
                        theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = (decimal)theRowView.Row["AMOUNT_ORIG"] - (decimal)theRowView.Row["GOODS_AMOUNT_ORIG"];
                        theRowView.Row["VAT_TAX_AMOUNT"] = (decimal)theRowView.Row["AMOUNT"] - (decimal)theRowView.Row["GOODS_AMOUNT"];
                        if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                        {
                            // On the last row the POLICY_DEBT parts stay in the debt currency and
                            // are only rounded again. The REMAIN calculation below uses these
                            // values.
                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"], theDecimalAmount);
                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"], theDecimalAmount);
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = (decimal)theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] + (decimal)theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"]; 
                        }
                        else
                        {
                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"], theDecimalAmountOrig);
                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"], theDecimalAmountOrig);
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = (decimal)theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] + (decimal)theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"]; 
                        }               
                    }

                    // REMAIN follows the same rule as in PaymentFIFO: debt-unit parts in the
                    // original columns and allocated amounts in the accounting columns.
                    theRowView.Row["REMAIN_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_AMOUNT_ORIG"];
                    theRowView.Row["REMAIN_AMOUNT"] = (decimal)theRowView["PENDING_AMOUNT"] - (decimal)theRowView["AMOUNT"];

                    theRowView.Row["REMAIN_GOODS_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_GOODS_AMOUNT_ORIG"];
                    theRowView.Row["REMAIN_GOODS_AMOUNT"] = (decimal)theRowView["PENDING_GOODS_AMOUNT"] - (decimal)theRowView["GOODS_AMOUNT"];

                    theRowView.Row["REMAIN_VAT_TAX_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];
                    theRowView.Row["REMAIN_VAT_TAX_AMOUNT"] = (decimal)theRowView["PENDING_VAT_TAX_AMOUNT"] - (decimal)theRowView["VAT_TAX_AMOUNT"];
                }
                else
                {
                    // In the plain branch the scaled converted pending amount is all goods, and
                    // VAT is forced to zero.
                    if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                    {
                        theRowView.Row["AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_AMOUNT_ORIG"] / (decimal)theRowView["PAYMENT_EXCHANGE_RATE"] * (amountorig / totalOldAmountOrig), theDecimal);
                        theRowView.Row["GOODS_AMOUNT_ORIG"] = theRowView.Row["AMOUNT_ORIG"];
                        theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = 0;
                    }
                    else
                    {
                        theRowView.Row["AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_AMOUNT_ORIG"] * (decimal)theRowView["PAYMENT_EXCHANGE_RATE"] * (amountorig / totalOldAmountOrig), theDecimal);
                        theRowView.Row["GOODS_AMOUNT_ORIG"] = theRowView.Row["AMOUNT_ORIG"];
                        theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = 0;
                    }
                    theRowView.Row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, theRowView["AMOUNT_ORIG"], fixedexchangerate);
                    theRowView.Row["GOODS_AMOUNT"] = theRowView.Row["AMOUNT"];
                    theRowView.Row["VAT_TAX_AMOUNT"] = 0;

                    if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                    {
                        // The debt part is the pending original scaled by the ratio, rounded by
                        // the debt currency's precision.
                        theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_AMOUNT_ORIG"] * (amountorig / totalOldAmountOrig), theDecimalAmount);
                        theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"];
                        theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;
                    }
                    else
                    {
                        theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["PENDING_AMOUNT_ORIG"] * (amountorig / totalOldAmountOrig), theDecimalAmountOrig);
                        theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"];
                        theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;
                    }
                    totalOldAmount += (decimal)theRowView["AMOUNT"];
                    policyDebtOldAmountOrig += (decimal)theRowView["AMOUNT_ORIG"];
                    totalOldGoodsAmount += (decimal)theRowView["GOODS_AMOUNT"];
                    totalOldGoodsAmountOrig += (decimal)theRowView["GOODS_AMOUNT_ORIG"];
                    totalOldVatTaxAmount += (decimal)theRowView["VAT_TAX_AMOUNT"];
                    totalOldVatTaxAmountOrig += (decimal)theRowView["VAT_TAX_AMOUNT_ORIG"];
                    policyDebtOldAmount += (decimal)theRowView["POLICY_DEBT_AMOUNT_ORIG"];
                    policyDebtOldGoodsAmount += (decimal)theRowView["POLICY_DEBT_GOODS_AMOUNT_ORIG"];
                    policyDebtOldVatTaxAmount += (decimal)theRowView["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];

                    // As in the tax branch, the last row absorbs the rounding difference, and
                    // goods are set equal to the corrected amount.
                    if (i == theView.Count - 1)
                    {
                        theRowView.Row["AMOUNT_ORIG"] = (decimal)theRowView.Row["AMOUNT_ORIG"] + amountorig - policyDebtOldAmountOrig;
                        theRowView.Row["AMOUNT"] = (decimal)theRowView.Row["AMOUNT"] + amount - totalOldAmount;
                        theRowView.Row["GOODS_AMOUNT_ORIG"] = theRowView.Row["AMOUNT_ORIG"];
                        theRowView.Row["GOODS_AMOUNT"] = theRowView.Row["AMOUNT"];
                        theRowView.Row["VAT_TAX_AMOUNT_ORIG"] = 0;
                        theRowView.Row["VAT_TAX_AMOUNT"] = 0;
                        if (theRowView["POLICY_DEBT_CURRENCY_ID"].ToString() == theCurrencyIDVND)
                        {
                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"], theDecimalAmount);
                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"];
                        }
                        else
                        {
                            theRowView.Row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;
                            theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"] = Functions.Round((decimal)theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"], theDecimalAmountOrig);
                            theRowView.Row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = theRowView.Row["POLICY_DEBT_AMOUNT_ORIG"];
                        }
                    }

                    theRowView.Row["REMAIN_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_AMOUNT_ORIG"];
                    theRowView.Row["REMAIN_AMOUNT"] = (decimal)theRowView["PENDING_AMOUNT"] - (decimal)theRowView["AMOUNT"];

                    theRowView.Row["REMAIN_GOODS_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_GOODS_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_GOODS_AMOUNT_ORIG"];
                    theRowView.Row["REMAIN_GOODS_AMOUNT"] = (decimal)theRowView["PENDING_GOODS_AMOUNT"] - (decimal)theRowView["GOODS_AMOUNT"];

                    theRowView.Row["REMAIN_VAT_TAX_AMOUNT_ORIG"] = (decimal)theRowView["PENDING_VAT_TAX_AMOUNT_ORIG"] - (decimal)theRowView["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];
                    theRowView.Row["REMAIN_VAT_TAX_AMOUNT"] = (decimal)theRowView["PENDING_VAT_TAX_AMOUNT"] - (decimal)theRowView["VAT_TAX_AMOUNT"];
                }
            }

            // Rows left with no allocated amount are unticked, as at the end of PaymentFIFO.
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow) && (decimal)theRow["AMOUNT"] == 0 && (decimal)theRow["AMOUNT_ORIG"] == 0
                                        && (decimal)theRow["GOODS_AMOUNT"] == 0 && (decimal)theRow["GOODS_AMOUNT_ORIG"] == 0
                                        && (decimal)theRow["VAT_TAX_AMOUNT"] == 0 && (decimal)theRow["VAT_TAX_AMOUNT_ORIG"] == 0)
                {
                    theRow["IS_PAYMENT"] = 0;
                }
            }
        }

        /// <summary>
        /// Removes every valid row that is unticked or has both AMOUNT and AMOUNT_ORIG at zero, for
        /// all detail keys in the table. Rows are collected first and deleted afterwards, so the
        /// Rows collection is not changed while it is being enumerated.
        /// </summary>
        public override void EndEdit()
        {
            List<DataRow> rowsToRemove = new List<DataRow>();
            foreach (DataRow theRow in DataTable.Rows)
            {
                if (IsValidRow(theRow))
                {
                    // IS_PAYMENT is unboxed as short here, while QueryData and the tick methods
                    // assign the integers 0 and 1.
                    if ((short)theRow["IS_PAYMENT"] == 0 ||
                        ((decimal)theRow["AMOUNT"] == 0 && (decimal)theRow["AMOUNT_ORIG"] == 0))
                    {
                        rowsToRemove.Add(theRow);
                    }
                }
            }
            foreach (DataRow theRow in rowsToRemove)
            {
                theRow.Delete();
            }
        } 

        /// <summary>
        /// Runs the base checks first, then requires each ticked valid row to satisfy AMOUNT =
        /// GOODS_AMOUNT + VAT_TAX_AMOUNT in both currencies. The allocation methods produce this by
        /// taking VAT or goods as the remainder.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int theCounter = 0;
            for (int A = 0; A < DataTable.Rows.Count; A++)
            {
                DataRow theRow = DataTable.Rows[A];
                if (IsValidRow(theRow))
                {
                    if ((short)theRow["IS_PAYMENT"] == 1)
                    {
                        // The comparison is exact decimal equality, so any rounding mismatch
                        // between the parts and the total fails the check.
                        if (((decimal)theRow["AMOUNT"]) != ((decimal)theRow["GOODS_AMOUNT"] + (decimal)theRow["VAT_TAX_AMOUNT"]))
                        {
                            GARRERIAException theGARRERIAException = new GARRERIAException(null, "MSG_INVALID_PAYMENT_AMOUNT", TableName, "AMOUNT", theCounter);
                            throw theGARRERIAException;
                        }

                        if (((decimal)theRow["AMOUNT_ORIG"]) != ((decimal)theRow["GOODS_AMOUNT_ORIG"] + (decimal)theRow["VAT_TAX_AMOUNT_ORIG"]))
                        {
                            GARRERIAException theGARRERIAException = new GARRERIAException(null, "MSG_INVALID_PAYMENT_AMOUNT_ORIG", TableName, "AMOUNT_ORIG", theCounter);
                            throw theGARRERIAException;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the partner name, address and tax number from DM_PR_DETAIL into the row for its
        /// PR_DETAIL_ID. When no partner row is found, the row is left unchanged.
        /// </summary>
        public void PrDetailChanged(DataRow row)
        {
            DataRow theDm_Pr_DetailRow;
            theDm_Pr_DetailRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", row["PR_DETAIL_ID"].ToString());
            if (theDm_Pr_DetailRow != null)
            {
                row["PR_DETAIL_NAME"] = theDm_Pr_DetailRow["PR_DETAIL_NAME"];
                row["ADDRESS"] = theDm_Pr_DetailRow["ADDRESS"];
                row["TAX_FILE_NUMBER"] = theDm_Pr_DetailRow["TAX_FILE_NUMBER"];
            }
        }
    }
}
