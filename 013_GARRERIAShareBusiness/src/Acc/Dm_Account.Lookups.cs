using System;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    /// Look-ups on a table of DM_ACCOUNT rows the caller has loaded (ACCOUNT_ID, CURRENCY_ID,
    /// IS_PARENT and the IS_ flags that tie an account to customers, suppliers, items, jobs, ...).
    /// </summary>
    public partial class Dm_Account
    {
        public static class Fields
        {
            public const string ACCOUNT_NAME = "ACCOUNT_NAME";
        }

        private static DataRow FindAccount(DataTable dmaccount, string account_id)
        {
            if (dmaccount == null)
                return null;
            foreach (DataRow row in dmaccount.Rows)
                if (row.RowState != DataRowState.Deleted && row["ACCOUNT_ID"].ToString() == account_id)
                    return row;
            return null;
        }

        private static bool IsSet(DataRow row, string flag)
        {
            return row != null && row.Table.Columns.Contains(flag) && row[flag] != DBNull.Value && Convert.ToInt32(row[flag]) == 1;
        }

        /// <summary>
        /// Whether the account has the flag column flag (IS_PR_DETAIL, IS_ITEM, IS_JOB, ...) set.
        /// </summary>
        public static bool IsRelated(DataTable dmaccount, string account_id, string flag)
        {
            return IsSet(FindAccount(dmaccount, account_id), flag);
        }

        public static bool IsRelated(GARRERIAMain ftsmain, DataTable dmaccount, string account_id, string flag)
        {
            return IsRelated(dmaccount, account_id, flag);
        }

        /// <summary>
        /// Whether entries may be posted to the account: it exists and is not a parent account.
        /// </summary>
        public static bool IsValidAccount(DataTable dmaccount, string account_id)
        {
            DataRow row = FindAccount(dmaccount, account_id);
            return row != null && !IsSet(row, "IS_PARENT");
        }

        public static bool IsValidAccount(GARRERIAMain ftsmain, DataTable dmaccount, string account_id)
        {
            return IsValidAccount(dmaccount, account_id);
        }

        /// <summary>
        /// The currency of the account; read from the database when the table does not hold it.
        /// </summary>
        public static string GetCurrencyID(GARRERIAMain ftsmain, DataTable dmaccount, string account_id)
        {
            DataRow row = FindAccount(dmaccount, account_id);
            if (row != null && row.Table.Columns.Contains("CURRENCY_ID"))
                return row["CURRENCY_ID"].ToString();
            return GetCurrency(ftsmain, account_id);
        }

        /// <summary>
        /// The balance type (DebitCredit) of the account; read from the database when the table
        /// does not hold it.
        /// </summary>
        public static string GetBalanceType(GARRERIAMain ftsmain, DataTable dmaccount, string account_id)
        {
            DataRow row = FindAccount(dmaccount, account_id);
            if (row != null && row.Table.Columns.Contains("BALANCE_TYPE"))
                return row["BALANCE_TYPE"].ToString();
            return GetBalanceType(ftsmain, account_id);
        }

        /// <summary>
        /// A receivable account (tied to customers), settled by sale payments.
        /// </summary>
        public static bool IsSalePayment(DataTable dmaccount, string account_id)
        {
            return IsRelated(dmaccount, account_id, "IS_CUSTOMER");
        }

        /// <summary>
        /// A payable account (tied to suppliers), settled by purchase payments.
        /// </summary>
        public static bool IsPurchasePayment(DataTable dmaccount, string account_id)
        {
            return IsRelated(dmaccount, account_id, "IS_SUPPLIER");
        }
    }
}
