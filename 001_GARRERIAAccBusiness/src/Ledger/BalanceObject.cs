/*
 * Holds one balance line's values: keys, organization, transaction, account, currency, analysis
 * IDs, amounts in three currencies and the debit/credit side. Exchange rates are derived from its
 * amounts rather than stored. GetBalanceObject fills a new instance from the first matching row of
 * PAYMENT_BALANCE_VIEW, using either a data reader or a loaded table depending on the database
 * working mode. Copy returns a member-wise clone; every field is a value type or an immutable
 * string, so changing the copy leaves the original unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Sale;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Ledger
{
    public class BalanceObject
    {

        #region Decleration
        private Guid mPr_Key;
        private Guid mPr_Key_Detail;
        private string mOrganization_ID = string.Empty;
        private string mTran_ID = string.Empty;
        /// <summary>
        /// New instances default to today's date and to the debit side.
        /// </summary>
        private DateTime mTran_Date = System.DateTime.Today;
        private string mAccount_ID = string.Empty;
        private string mCurrency_ID = string.Empty;
        private string mPr_Detail_ID = string.Empty;
        private string mExpense_ID = string.Empty;
        private string mJob_ID = string.Empty;
        private string mItem_ID = string.Empty;
        /// <summary>
        /// These two rate fields have no property here; the rates are computed by GetExchange_Rate
        /// and GetExchange_Rate_Extra instead.
        /// </summary>
        private decimal mExchange_Rate;
        private decimal mExchange_Rate_Extra;
        private decimal mQuantity;
        private decimal mUnit_Price;
        private decimal mUnit_Price_Orig;
        private decimal mAmount;
        private decimal mAmount_Orig;
        private decimal mAmount_Extra;
        private string mDebit_Credit = DebitCredit.DEB;
        #endregion Decleration

        #region public properties
        public Guid Pr_Key
        {
            get { return mPr_Key; }
            set { mPr_Key = value; }
        }

        public Guid Pr_Key_Detail
        {
            get { return mPr_Key_Detail; }
            set { mPr_Key_Detail = value; }
        }

        public string Organization_ID
        {
            get { return mOrganization_ID; }
            set { mOrganization_ID = value; }
        }

        public string Tran_ID
        {
            get { return mTran_ID; }
            set { mTran_ID = value; }
        }

        public DateTime Tran_Date
        {
            get { return mTran_Date; }
            set { mTran_Date = value; }
        }

        public string Account_ID
        {
            get { return mAccount_ID; }
            set { mAccount_ID = value; }
        }

        public string Currency_ID
        {
            get { return mCurrency_ID; }
            set { mCurrency_ID = value; }
        }

        public decimal Quantity
        {
            get { return mQuantity; }
            set { mQuantity = value; }
        }

        public decimal Unit_Price
        {
            get { return mUnit_Price; }
            set { mUnit_Price = value; }
        }

        public decimal Amount
        {
            get { return mAmount; }
            set { mAmount = value; }
        }

        public decimal Amount_Orig
        {
            get { return mAmount_Orig; }
            set { mAmount_Orig = value; }
        }

        public decimal Amount_Extra
        {
            get { return mAmount_Extra; }
            set { mAmount_Extra = value; }
        }

        public string Pr_Detail_ID
        {
            get { return mPr_Detail_ID; }
            set { mPr_Detail_ID = value; }
        }

        public string Expense_ID
        {
            get { return mExpense_ID; }
            set { mExpense_ID = value; }
        }

        public string Job_ID
        {
            get { return mJob_ID; }
            set { mJob_ID = value; }
        }

        public string Item_ID
        {
            get { return mItem_ID; }
            set { mItem_ID = value; }
        }

        public string Debit_Credit
        {
            get { return mDebit_Credit; }
            set { mDebit_Credit = value; }
        }
        #endregion public properties
        #region private methods

        /// <summary>
        /// The division direction depends on whether MainCurrency is VNDCurrency. When it is, the
        /// rate is Amount / Amount_Orig, so 2,300,000 over 100 gives 23000; otherwise the rate is
        /// Amount_Orig / Amount. The result is rounded to DECIMAL_EXCHANGE_RATE places, and 1 is
        /// returned when either amount is zero, so there is no division by zero.
        /// </summary>
        public decimal GetExchange_Rate(GARRERIAMain ftsmain)
        {
            if (ftsmain.MainCurrency == ftsmain.VNDCurrency)
            {
                if (Amount_Orig != 0 && Amount != 0)
                {
                    return Functions.Round((Amount / Amount_Orig), (int)ftsmain.SystemVars.GetSystemVar(SystemVars.DECIMAL_EXCHANGE_RATE));
                }
                else return 1;
            }
            else
            {
                if (Amount_Orig != 0 && Amount != 0)
                {
                    return Functions.Round((Amount_Orig / Amount), (int)ftsmain.SystemVars.GetSystemVar(SystemVars.DECIMAL_EXCHANGE_RATE));
                }
                else return 1;
            }
        }
        /// <summary>
        /// Mirrors GetExchange_Rate for the extra currency. When SecondCurrency is VNDCurrency the
        /// rate is Amount_Extra / Amount, otherwise Amount / Amount_Extra. It returns 1 when either
        /// amount is zero.
        /// </summary>
        public decimal GetExchange_Rate_Extra(GARRERIAMain ftsmain)
        {
            if (ftsmain.SecondCurrency == ftsmain.VNDCurrency)
            {
                if (Amount_Extra != 0 && Amount != 0)
                {
                    return Functions.Round((Amount_Extra / Amount), (int)ftsmain.SystemVars.GetSystemVar(SystemVars.DECIMAL_EXCHANGE_RATE));
                }
                else return 1;
            }
            else
            {
                if (Amount_Extra != 0 && Amount != 0)
                {
                    return Functions.Round((Amount / Amount_Extra), (int)ftsmain.SystemVars.GetSystemVar(SystemVars.DECIMAL_EXCHANGE_RATE));
                }
                else return 1;
            }
        }
        #endregion private methods

        #region public function
        public BalanceObject Copy()
        {
            return this.MemberwiseClone() as BalanceObject;
        }
        /// <summary>
        /// Matches on detail key, transaction ID and side, and maps only the first row. With no
        /// match it returns a default instance: empty strings and IDs, today's date, the debit side
        /// and zero amounts. Quantity, Unit_Price and Expense_ID are never filled. The direct casts
        /// throw on DBNull, so each mapped column must hold a value.
        /// </summary>
        public static BalanceObject GetBalanceObject(GARRERIAMain ftsmain, string tranid, object pr_key,string debitcredit)
        {
            string strSQL = "select * from PAYMENT_BALANCE_VIEW where pr_key_detail = " + ftsmain.BuildParameterName("PR_KEY_DETAIL") + " AND tran_id=" + ftsmain.BuildParameterName("TRAN_ID") + " and DEBIT_CREDIT=" + ftsmain.BuildParameterName("DEBIT_CREDIT");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY_DETAIL", DbType.Guid, pr_key);
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            // A null side is sent as an empty string.
            ftsmain.DbMain.AddInParameter(cmd, "DEBIT_CREDIT", DbType.String, debitcredit ?? string.Empty);
            BalanceObject balanceObject = new BalanceObject();
            // Both branches map the same columns in the same way; only the way rows are read
            // differs.
            if(ftsmain.DbMain.WorkingMode == WorkingMode.Cache)
            {
               
                using (IDataReader reader = ftsmain.DbMain.ExecuteReader(cmd))
                {
                    if (reader.Read())
                    {
                        balanceObject.Pr_Key = (Guid)reader["pr_key"];
                        balanceObject.Pr_Key_Detail = (Guid)reader[Payment_Balance.Fields.PR_KEY_DETAIL];
                        balanceObject.Organization_ID = (string)reader[Payment_Balance.Fields.ORGANIZATION_ID];
                        balanceObject.Tran_ID = (string)reader[Payment_Balance.Fields.TRAN_ID];
                        balanceObject.Tran_Date = (DateTime)reader[Payment_Balance.Fields.TRAN_DATE];
                        balanceObject.Currency_ID = (string)reader[Payment_Balance.Fields.CURRENCY_ID];
                        balanceObject.Pr_Detail_ID = (string)reader[Payment_Balance.Fields.PR_DETAIL_ID];
                        balanceObject.Job_ID = (string)reader[Payment_Balance.Fields.JOB_ID];
                        balanceObject.Item_ID = (string)reader[Payment_Balance.Fields.ITEM_ID];
                        balanceObject.Amount = (decimal)reader[Payment_Balance.Fields.AMOUNT];
                        balanceObject.Amount_Orig = (decimal)reader[Payment_Balance.Fields.AMOUNT_ORIG];
                        balanceObject.Amount_Extra = (decimal)reader[Payment_Balance.Fields.AMOUNT_EXTRA];
                        balanceObject.Debit_Credit = (string)reader[Payment_Balance.Fields.DEBIT_CREDIT];
                        balanceObject.Account_ID = (string)reader[Payment_Balance.Fields.ACCOUNT_ID];
                    }

                }
            }
            else
            {
                DataTable resultTable = ftsmain.DbMain.LoadDataTable(cmd, "sys_systemvar");
                if (resultTable.Rows.Count > 0)
                {
                    DataRow reader = resultTable.Rows[0];
                    balanceObject.Pr_Key = (Guid)reader["pr_key"];
                    balanceObject.Pr_Key_Detail = (Guid)reader[Payment_Balance.Fields.PR_KEY_DETAIL];
                    balanceObject.Organization_ID = (string)reader[Payment_Balance.Fields.ORGANIZATION_ID];
                    balanceObject.Tran_ID = (string)reader[Payment_Balance.Fields.TRAN_ID];
                    balanceObject.Tran_Date = (DateTime)reader[Payment_Balance.Fields.TRAN_DATE];
                    balanceObject.Currency_ID = (string)reader[Payment_Balance.Fields.CURRENCY_ID];
                    balanceObject.Pr_Detail_ID = (string)reader[Payment_Balance.Fields.PR_DETAIL_ID];
                    balanceObject.Job_ID = (string)reader[Payment_Balance.Fields.JOB_ID];
                    balanceObject.Item_ID = (string)reader[Payment_Balance.Fields.ITEM_ID];
                    balanceObject.Amount = (decimal)reader[Payment_Balance.Fields.AMOUNT];
                    balanceObject.Amount_Orig = (decimal)reader[Payment_Balance.Fields.AMOUNT_ORIG];
                    balanceObject.Amount_Extra = (decimal)reader[Payment_Balance.Fields.AMOUNT_EXTRA];
                    balanceObject.Debit_Credit = (string)reader[Payment_Balance.Fields.DEBIT_CREDIT];
                    balanceObject.Account_ID = (string)reader[Payment_Balance.Fields.ACCOUNT_ID];
                }
            }
            return balanceObject;
        }
        #endregion
    }
}
